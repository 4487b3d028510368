/*
 * Lets Lua scripts call the static ClusterDisplay methods through SLua. Each wrapper reads its
 * arguments from the Lua stack by position, starting at 1, and passes them unchanged to the
 * matching ClusterDisplay method. It then pushes true and returns 1 as its result count. Any
 * exception goes to LuaObject.error, and that call's return value is returned instead. Lua can
 * reach the wrappers only after reg has filled the type table.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_UnityEngine_ClusterDisplay : LuaObject {
    /// <summary>
    /// Preserve keeps the method from being stripped, and MonoPInvokeCallback marks it as a
    /// LuaCSFunction that native Lua calls back into; every wrapper carries this pair.
    /// </summary>
    [PreserveAttribute]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetFrameId_s(IntPtr l) {
        int result;
        try {
            long frameId;
            // Argument 1 is read as a 64-bit integer and passed on with no range check.
            LuaObject.checkType(l, 1, out frameId);
            ClusterDisplay.SetFrameId(frameId);
            // Lua gets this true back only when the call returns without throwing.
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    public static int SetEnable_s(IntPtr l) {
        int result;
        try {
            bool enable;
            LuaObject.checkType(l, 1, out enable);
            ClusterDisplay.SetEnable(enable);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    public static int SetSkip_s(IntPtr l) {
        int result;
        try {
            bool skip;
            LuaObject.checkType(l, 1, out skip);
            ClusterDisplay.SetSkip(skip);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    public static int ChangeRenderGrid_s(IntPtr l) {
        int result;
        try {
            // The grid values come from stack positions 1, 2 and 3 in X, Y, Z order, so
            // ChangeRenderGrid(2, 1, 0) in Lua passes X=2, Y=1, Z=0.
            int X;
            LuaObject.checkType(l, 1, out X);
            int Y;
            LuaObject.checkType(l, 2, out Y);
            int Z;
            LuaObject.checkType(l, 3, out Z);
            ClusterDisplay.ChangeRenderGrid(X, Y, Z);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [PreserveAttribute]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UpdateResolution_s(IntPtr l) {
        int result;
        try {
            int width;
            // Width is argument 1 and height is argument 2; neither is checked here for zero or
            // negative values.
            LuaObject.checkType(l, 1, out width);
            int height;
            LuaObject.checkType(l, 2, out height);
            ClusterDisplay.UpdateResolution(width, height);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    public static int SetRole_s(IntPtr l) {
        int result;
        try {
            int role;
            // The role arrives as a plain int and is forwarded without being checked against any
            // set of allowed values.
            LuaObject.checkType(l, 1, out role);
            ClusterDisplay.SetRole(role);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [PreserveAttribute]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetTimeCostCollectionEnabled_s(IntPtr l) {
        int result;
        try {
            bool enabled;
            LuaObject.checkType(l, 1, out enabled);
            ClusterDisplay.SetTimeCostCollectionEnabled(enabled);
            LuaObject.pushValue(l, true);
            result = 1;
        } catch (Exception ex) {
            result = LuaObject.error(l, ex);
        }
        return result;
    }

    [Preserve]
    public static void reg(IntPtr l) {
        // Opens the UnityEngine.ClusterDisplay table that the addMember calls below fill, so it
        // must come first.
        LuaObject.getTypeTable(l, "UnityEngine.ClusterDisplay");
        LuaObject.addMember(l, new LuaCSFunction(SetFrameId_s));
        LuaObject.addMember(l, new LuaCSFunction(SetEnable_s));
        LuaObject.addMember(l, new LuaCSFunction(SetSkip_s));
        LuaObject.addMember(l, new LuaCSFunction(ChangeRenderGrid_s));
        LuaObject.addMember(l, new LuaCSFunction(UpdateResolution_s));
        LuaObject.addMember(l, new LuaCSFunction(SetRole_s));
        LuaObject.addMember(l, new LuaCSFunction(SetTimeCostCollectionEnabled_s));
        // Runs last, after all members are added, and ties the filled table to the ClusterDisplay
        // type.
        LuaObject.createTypeMetatable(l, null, typeof(ClusterDisplay));
    }
}
