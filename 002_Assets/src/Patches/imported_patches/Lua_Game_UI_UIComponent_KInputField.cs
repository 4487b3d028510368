/*
 * Lets Lua scripts drive a KInputField through SLua. Each binding reads the component from stack
 * slot 1 with checkSelf and any extra argument from slot 2. It then calls the component and
 * reports success with ok, or turns a thrown exception into a Lua error. reg opens the type table,
 * adds the five functions as instance members, and closes the table with InputField as the parent
 * type, so the steps inside reg must stay in that order.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.UI;

using daldarel;
using daldarel.Misc;

public class Lua_Game_UI_UIComponent_KInputField : LuaObject
{
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof (LuaCSFunction))]
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int MoveTextEnd(IntPtr l)
    {
        // Any exception from the cast, the argument read or the component call is caught here and
        // handed to LuaObject.error. The script sees it as a Lua error instead of having it unwind
        // through the native caller.
        try
        {
            Game.UI.UIComponent.KInputField kInputField = (Game.UI.UIComponent.KInputField) LuaObject.checkSelf(l);
            bool b;
            // Slot 2 is read as a boolean and forwarded unchanged to daldarelMoveTextEnd.
            LuaObject.checkType(l, 2, out b);
            kInputField.daldarelMoveTextEnd(b);
            // Zero extra results, so the script gets only the success marker that ok adds.
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof (LuaCSFunction))]
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddValueChangeListener(IntPtr l)
    {
        try
        {
            // Whatever AddValueChangeListener returns is pushed as the one result value, so the
            // script can keep it.
            LuaObject.pushValue(l,((Game.UI.UIComponent.KInputField)LuaObject.checkSelf(l)).AddValueChangeListener());
            return LuaObject.ok(l, 1);
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof (LuaCSFunction))]
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AddEndEditListener(IntPtr l)
    {
        try
        {
            LuaObject.pushValue(l, ((Game.UI.UIComponent.KInputField)LuaObject.checkSelf(l)).AddEndEditListener());
            return LuaObject.ok(l, 1);
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof (LuaCSFunction))]
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int AppendString(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KInputField kInputField = (Game.UI.UIComponent.KInputField) LuaObject.checkSelf(l);
            string str;
            // Slot 2 is read as a string and passed to AppendString unchanged.
            LuaObject.checkType(l, 2, out str);
            kInputField.AppendString(str);
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof (LuaCSFunction))]
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int LimitNumber(IntPtr l)
    {
        try
        {
            ((Game.UI.UIComponent.KInputField) LuaObject.checkSelf(l)).contentType = InputField.ContentType.IntegerNumber;
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"Game.UI.UIComponent.KInputField");
        // The true flag registers each function as an instance member, so Lua calls it on a
        // KInputField object, which then arrives in slot 1.
        LuaUtil.addMember(l, MoveTextEnd, "MoveTextEnd", true);
        LuaUtil.addMember(l, AddValueChangeListener, "AddValueChangeListener", true);
        LuaUtil.addMember(l, AddEndEditListener, "AddEndEditListener", true);
        LuaUtil.addMember(l, AppendString, "AppendString", true);
        LuaUtil.addMember(l, LimitNumber, "LimitNumber", true);
        // No constructor is given, so Lua cannot create a KInputField through this table.
        // InputField is passed as the parent type for members beyond the five added here.
        LuaObject.createTypeMetatable(l,null, typeof(Game.UI.UIComponent.KInputField), typeof(InputField));
    }
}
