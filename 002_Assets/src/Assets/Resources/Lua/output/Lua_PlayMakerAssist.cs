/*
 * Exposes four string-array fields of a PlayMakerAssist MonoBehaviour to Lua through SLua. Lua
 * calls reach these static callbacks, which resolve the instance from the Lua stack and then read
 * or replace one field. Each getter pushes a true flag followed by the value, and each setter
 * pushes only the flag. reg must run once against a Lua state to bind the callbacks to the type
 * table. Any exception is turned into a Lua error instead of crossing back into native code.
 */
using System;
using UnityEngine.Scripting;

/// <summary>
/// Preserve keeps this class and its callbacks from being stripped by Unity, since they are reached
/// only through the registration table and not through direct C# calls.
/// </summary>
[Preserve]
public class Lua_PlayMakerAssist : SLua.LuaObject {
    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_gameObjectResourceKeys(IntPtr l) {
        try {
            // The cast throws if the Lua-side object is not a PlayMakerAssist, and the catch block
            // reports that as a Lua error.
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            // The leading true marks success, so a Lua caller receives two values: the flag and
            // then the array.
            pushValue(l, true);
            pushValue(l, self.gameObjectResourceKeys);
            return 2;
        }
        catch (Exception e) {
            // Every callback routes failures through error, so a bad argument becomes a Lua error
            // rather than an unhandled C# exception.
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_gameObjectResourceKeys(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            System.String[] v;
            // Stack slot 1 holds the instance and slot 2 holds the new value, so the array is read
            // from index 2.
            checkArray(l, 2, out v);
            // The field takes the array built from the Lua argument, replacing the previous
            // reference as a whole.
            self.gameObjectResourceKeys = v;
            pushValue(l, true);
            // Setters return only the success flag, so the count is 1 rather than 2.
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_gameObjectResourceValues(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.gameObjectResourceValues);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_gameObjectResourceValues(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            System.String[] v;
            checkArray(l, 2, out v);
            self.gameObjectResourceValues = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_soundResourceKeys(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.soundResourceKeys);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_soundResourceKeys(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            System.String[] v;
            checkArray(l, 2, out v);
            self.soundResourceKeys = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_soundResourceValues(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.soundResourceValues);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_soundResourceValues(IntPtr l) {
        try {
            PlayMakerAssist self = (PlayMakerAssist)checkSelf(l);
            System.String[] v;
            checkArray(l, 2, out v);
            self.soundResourceValues = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    static public void reg(IntPtr l) {
        // The type table is opened first so that the addMember calls below attach to the
        // PlayMakerAssist entry.
        getTypeTable(l, "PlayMakerAssist");
        addMember(l, "gameObjectResourceKeys", get_gameObjectResourceKeys, set_gameObjectResourceKeys, true);
        addMember(l, "gameObjectResourceValues", get_gameObjectResourceValues, set_gameObjectResourceValues, true);
        addMember(l, "soundResourceKeys", get_soundResourceKeys, set_soundResourceKeys, true);
        addMember(l, "soundResourceValues", get_soundResourceValues, set_soundResourceValues, true);
        // The metatable is created after all members are added and names MonoBehaviour as the base
        // type, so inherited members can be resolved from it.
        createTypeMetatable(l, null, typeof(PlayMakerAssist), typeof(UnityEngine.MonoBehaviour));
    }
}
