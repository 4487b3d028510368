/*
 * Gives Lua read-write access to three KProgressBar properties through SLua wrappers. Each wrapper
 * resolves self from stack slot 1; setters read the new value from slot 2, and getters push true
 * followed by the value. Percent travels as an int and Value as a float, so Lua code chooses which
 * form to set. How the two relate is left to KProgressBar. reg registers the three properties and
 * parents the metatable on KContainer.
 */
using System;
using Game.UI.UIComponent;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_Game_UI_UIComponent_KProgressBar : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_Percent(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            pushValue(l, true);
            // Pushes true and then the value, giving the count of 2.
            pushValue(l, self.Percent);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Percent(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            int value;
            // Percent is read as an int.
            checkType(l, 2, out value);
            self.Percent = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_Value(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Value);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Value(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            float value;
            // Value, unlike Percent, is read as a float.
            checkType(l, 2, out value);
            self.Value = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_SlicedFilled(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.SlicedFilled);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_SlicedFilled(IntPtr l)
    {
        try
        {
            KProgressBar self = (KProgressBar)checkSelf(l);
            bool value;
            // SlicedFilled expects a boolean in slot 2.
            checkType(l, 2, out value);
            self.SlicedFilled = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Game.UI.UIComponent.KProgressBar");
        // Every property here has both accessors; true marks each one as an instance member.
        addMember(l, "Percent", get_Percent, set_Percent, true);
        addMember(l, "Value", get_Value, set_Value, true);
        addMember(l, "SlicedFilled", get_SlicedFilled, set_SlicedFilled, true);
        // KContainer as base type lets members missing here resolve through the KContainer
        // binding.
        createTypeMetatable(l, null, typeof(KProgressBar), typeof(KContainer));
    }
}
