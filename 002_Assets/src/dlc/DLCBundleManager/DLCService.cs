/*
 * Exposes the DLC singleton and its nested DLCReadData type to Lua through SLua. Each wrapper
 * recovers the C# receiver from stack slot 1 with checkSelf, reads any further arguments from slot
 * 2 upward, and calls the matching C# member. It then pushes true followed by any result and
 * returns how many values it pushed. Exceptions are caught and handed to error, so failures are
 * reported to Lua instead of escaping the callback. Lua can reach these wrappers only after the
 * reg methods have filled and sealed each type table.
 */
using System;
using SLua;
using daldarel.dlc.V3;

/// <summary>
/// Preserve keeps Unity's managed code stripping from removing these wrapper classes and methods.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_daldarel_dlc_V3_DLC : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Init(IntPtr l)
    {
        // The leading true pushed on success is a status flag; with nothing else pushed, Lua
        // receives exactly one value.
        try
        {
            // Slot 1 holds the receiver, so Lua must call with colon syntax, e.g. dlc:Init().
            DLC self = (DLC)checkSelf(l);
            self.Init();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddEventCb(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.EventFinishHandler callback;
            // checkDelegate turns the Lua function in slot 2 into a DLC.EventFinishHandler before
            // registering it.
            checkDelegate(l, 2, out callback);
            self.AddEventCb(callback);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RemoveEventCb(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.EventFinishHandler callback;
            // The delegate is built from slot 2 exactly as in AddEventCb, then passed to
            // RemoveEventCb.
            checkDelegate(l, 2, out callback);
            self.RemoveEventCb(callback);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddReadEventCb(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.EventReadHandler callback;
            // Same pattern as AddEventCb, but slot 2 is converted to DLC.EventReadHandler, which
            // routes it to the read-event list.
            checkDelegate(l, 2, out callback);
            self.AddReadEventCb(callback);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RemoveReadEventCb(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.EventReadHandler callback;
            checkDelegate(l, 2, out callback);
            self.RemoveReadEventCb(callback);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ApplyDlc(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            string name;
            // Lua passes name, md5, urlPath, priority in slots 2 to 5, but the C# call takes
            // urlPath first, so both orders must be kept in step if either changes.
            checkType(l, 2, out name);
            string md5;
            checkType(l, 3, out md5);
            string urlPath;
            checkType(l, 4, out urlPath);
            DLC.PriorityTask priority;
            // Priority arrives as a plain Lua integer, is narrowed to int and cast to
            // PriorityTask, so scripts pass the enum's numeric value.
            priority = (DLC.PriorityTask)(int)LuaDLL.luaL_checkinteger(l, 5);
            int id = self.ApplyDlc(urlPath, name, md5, priority);
            pushValue(l, true);
            // Two values come back: true, then the id from ApplyDlc, e.g. local ok, id =
            // dlc:ApplyDlc(name, md5, url, 1); that id is what CancelDlc reads from slot 2.
            pushValue(l, id);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CancelDlc(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            int id;
            checkType(l, 2, out id);
            self.CancelDlc(id);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetSpeedControl(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.PriorityTask priority;
            // Priority is cast the same way as in ApplyDlc; interval, delta and max follow in
            // slots 3 to 5, matching the C# parameter order.
            priority = (DLC.PriorityTask)(int)LuaDLL.luaL_checkinteger(l, 2);
            int checkInterval;
            checkType(l, 3, out checkInterval);
            int speedDelta;
            checkType(l, 4, out speedDelta);
            int speedMax;
            checkType(l, 5, out speedMax);
            self.SetSpeedControl(priority, checkInterval, speedDelta, speedMax);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ApplySpeedControl(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            DLC.PriorityTask priority;
            // Only the priority is read here; the values applied come from the C# side, presumably
            // set earlier through SetSpeedControl.
            priority = (DLC.PriorityTask)(int)LuaDLL.luaL_checkinteger(l, 2);
            self.ApplySpeedControl(priority);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CheckSpeed(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            // Takes no arguments beyond the receiver; Update below follows the same shape.
            self.CheckSpeed();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Update(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            self.Update();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsSucc(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            string flag;
            checkType(l, 2, out flag);
            // The string in slot 2 is the only argument; Lua receives true and then the boolean
            // from IsSucc.
            bool result = self.IsSucc(flag);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsError(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            string flag;
            checkType(l, 2, out flag);
            // Mirrors IsSucc: one string argument, and two values come back, true and the boolean
            // from IsError.
            bool result = self.IsError(flag);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Dump(IntPtr l)
    {
        try
        {
            DLC self = (DLC)checkSelf(l);
            // Returns true and then the string produced by Dump.
            string result = self.Dump();
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_Inst(IntPtr l)
    {
        try
        {
            // A static getter: no receiver is checked, so it works when called on the type table
            // itself.
            pushValue(l, true);
            // Casting to object selects pushValue's object overload for the DLC instance.
            pushValue(l, (object)DLC.Inst);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // The dotted name is the path under which Lua scripts look up these members.
        getTypeTable(l, "daldarel.dlc.V3.DLC");
        addMember(l, Init);
        addMember(l, AddEventCb);
        addMember(l, RemoveEventCb);
        addMember(l, AddReadEventCb);
        addMember(l, RemoveReadEventCb);
        addMember(l, ApplyDlc);
        addMember(l, CancelDlc);
        addMember(l, SetSpeedControl);
        addMember(l, ApplySpeedControl);
        addMember(l, CheckSpeed);
        addMember(l, Update);
        addMember(l, IsSucc);
        addMember(l, IsError);
        addMember(l, Dump);
        // Inst has a getter and no setter, and the false flag registers it on the type rather than
        // on instances.
        addMember(l, "Inst", get_Inst, null, false);
        // No constructor is passed, so Lua cannot create a DLC; within this binding it obtains one
        // only through Inst.
        createTypeMetatable(l, null, typeof(DLC));
    }
}

[UnityEngine.Scripting.Preserve]
public class Lua_daldarel_dlc_V3_DLC_DLCReadData : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Any arguments on the stack are ignored; a default DLCReadData is created and
            // returned after true.
            DLC.DLCReadData data = new DLC.DLCReadData();
            pushValue(l, true);
            pushValue(l, (object)data);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_session(IntPtr l)
    {
        try
        {
            DLC.DLCReadData self = (DLC.DLCReadData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.session);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_session(IntPtr l)
    {
        try
        {
            DLC.DLCReadData self = (DLC.DLCReadData)checkSelf(l);
            int value;
            // Slot 2 must convert to int; the value is written straight into session on the
            // receiver.
            checkType(l, 2, out value);
            self.session = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_count(IntPtr l)
    {
        try
        {
            DLC.DLCReadData self = (DLC.DLCReadData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.count);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_count(IntPtr l)
    {
        try
        {
            DLC.DLCReadData self = (DLC.DLCReadData)checkSelf(l);
            int value;
            // Same as set_session, writing the slot 2 integer into count.
            checkType(l, 2, out value);
            self.count = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "daldarel.dlc.V3.DLC.DLCReadData");
        // The true flag registers session and count as read-write instance properties.
        addMember(l, "session", get_session, set_session, true);
        addMember(l, "count", get_count, set_count, true);
        // Unlike DLC, a constructor is supplied here, so Lua can create DLCReadData objects
        // directly.
        createTypeMetatable(l, constructor, typeof(DLC.DLCReadData));
    }
}
