/*
 * Exposes ABDownloadManager to Lua through SLua glue. Each wrapper reads the instance from stack
 * slot 1 and its arguments from the later slots, then calls the manager. It pushes true and then
 * any return value, and returns how many values it pushed. Exceptions are caught and passed to
 * error(l, e), so none escapes into native Lua. reg fills the type table with the methods and a
 * read-only Instance property, then builds the metatable with constructor as the way Lua creates
 * new objects.
 */
using System;
using UnityEngine.Scripting;
using SLua;

[Preserve]
public class Lua_ABDownloadManager : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int constructor(IntPtr l) {
        try {
            ABDownloadManager o;
            o = new ABDownloadManager();
            // The leading true is the success flag every wrapper pushes before its results, so
            // returning 2 means the flag plus the new object.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ReportError(IntPtr l) {
        try {
            // checkSelf takes the instance from slot 1, which is why the first real argument is
            // read from slot 2.
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.ReportError(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Init(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            self.Init();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnBundleDownload(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            daldarel.dlc.V3.DLC.DLCError a2;
            // The generic checkType converts slot 3 into a DLCError value before the call.
            checkType<daldarel.dlc.V3.DLC.DLCError>(l, 3, out a2);
            self.OnBundleDownload(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsNeedDownload(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            var ret = self.IsNeedDownload(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int DownloadBundles(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.Object a1;
            // Slot 2 accepts any Lua value as a plain object and passes it through unchanged.
            checkType<System.Object>(l, 2, out a1);
            System.String[] a2;
            checkArray<System.String>(l, 3, out a2);
            System.Action<System.Object, System.Boolean> a3;
            // The Lua function at slot 4 is wrapped as a C# delegate that the manager can later
            // call with an object and a bool.
            checkDelegate<System.Action<System.Object, System.Boolean>>(l, 4, out a3);
            System.Int32 a4;
            checkType(l, 5, out a4);
            var ret = self.DownloadBundles(a1, a2, a3, a4);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int DownloadBundlesSync(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.String[] a1;
            checkArray<System.String>(l, 2, out a1);
            // Only the name array is read here, so this variant takes no callback or extra
            // integer, unlike DownloadBundles.
            var ret = self.DownloadBundlesSync(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int Dump(IntPtr l) {
        try {
            ABDownloadManager self = (ABDownloadManager)checkSelf(l);
            System.String a1 = self.Dump();
            pushValue(l, true);
            pushValue(l, a1);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Instance(IntPtr l) {
        try {
            pushValue(l, true);
            // There is no checkSelf here, so this works on the type itself and returns the static
            // instance after the success flag.
            pushValue(l, ABDownloadManager.Instance);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l, "ABDownloadManager");
        addMember(l, ReportError);
        addMember(l, Init);
        addMember(l, OnBundleDownload);
        addMember(l, IsNeedDownload);
        addMember(l, DownloadBundles);
        addMember(l, DownloadBundlesSync);
        addMember(l, Dump);
        // A null setter makes Instance read-only from Lua, and false registers it as a static
        // member rather than an instance member.
        addMember(l, "Instance", get_Instance, null, false);
        // This must run after every addMember call, since those calls fill the table opened by
        // getTypeTable.
        createTypeMetatable(l, constructor, typeof(ABDownloadManager));
    }
}
