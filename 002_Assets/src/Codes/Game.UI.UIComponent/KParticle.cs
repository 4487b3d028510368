/*
 * Binds KParticle to Lua with the SLua wrapper pattern: self comes from slot 1, arguments from
 * slot 2 on, and each call pushes true plus any result. Play reads two booleans and Stop reads
 * none. Position and Scale are readable and writable, while onComplete is read-only. reg publishes
 * these under the full type name and chains the metatable to MonoBehaviour so the base Unity
 * members come from that binding.
 */
using System;
using Game.UI.UIComponent;
using SLua;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_Game_UI_UIComponent_KParticle : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int Play(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            bool loop = false;
            // loop comes from slot 2 and doClear from slot 3, so Lua argument order matters:
            // Play(true, false) passes loop true and doClear false.
            checkType(l, 2, out loop);
            bool doClear = false;
            checkType(l, 3, out doClear);
            self.Play(loop, doClear);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Any failure, including a wrong argument type, is reported through error instead of
            // escaping to native code.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int Stop(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            self.Stop();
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
    public static int get_onComplete(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            pushValue(l, true);
            // Only a getter exists for onComplete, so Lua can read it but not replace it.
            pushValue(l, self.onComplete);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_Position(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            pushValue(l, true);
            // Position is pushed as a Vector3, which SLua converts into its Lua representation.
            pushValue(l, self.Position);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Position(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            Vector3 value;
            // The setter expects a Vector3 in slot 2.
            checkType(l, 2, out value);
            self.Position = value;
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
    public static int get_Scale(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Scale);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Scale(IntPtr l)
    {
        try
        {
            KParticle self = (KParticle)checkSelf(l);
            float value;
            // Scale is a single float, not a vector.
            checkType(l, 2, out value);
            self.Scale = value;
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
        getTypeTable(l, "Game.UI.UIComponent.KParticle");
        addMember(l, Play);
        addMember(l, Stop);
        // A null setter makes onComplete read-only; Position and Scale get both accessors.
        addMember(l, "onComplete", get_onComplete, null, true);
        addMember(l, "Position", get_Position, set_Position, true);
        addMember(l, "Scale", get_Scale, set_Scale, true);
        // MonoBehaviour as base type lets lookups that miss here fall through to that binding.
        createTypeMetatable(l, null, typeof(KParticle), typeof(MonoBehaviour));
    }
}
