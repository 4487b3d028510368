/*
 * Binds CheckResAB to Lua with two kinds of member. Instance members fetch the component from slot
 * 1. Static methods, marked by the _s suffix, never call checkSelf and read any argument from slot
 * 1. Instance methods return the success flag plus the C# result. The static fields curState,
 * checkResAB and FixMode live on the type, so every Lua caller shares the same values.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_CheckResAB : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int Restart(IntPtr l) {
		try {
			CheckResAB self=(CheckResAB)checkSelf(l);
			self.Restart();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int WWWDownloading(IntPtr l) {
		try {
			CheckResAB self=(CheckResAB)checkSelf(l);
			UnityEngine.WWW a1;
			checkType<UnityEngine.WWW>(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			var ret=self.WWWDownloading(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int CopyStreamingAssetTo(IntPtr l) {
		try {
			CheckResAB self=(CheckResAB)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			var ret=self.CopyStreamingAssetTo(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int CheckHttpError(IntPtr l) {
		try {
			CheckResAB self=(CheckResAB)checkSelf(l);
			UnityEngine.WWW a1;
			checkType<UnityEngine.WWW>(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			var ret=self.CheckHttpError(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int DownloadLuaMd5(IntPtr l) {
		try {
			CheckResAB self=(CheckResAB)checkSelf(l);
			var ret=self.DownloadLuaMd5();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int StartUpdate_s(IntPtr l) {
		try {
			
            // Static: no self is fetched and nothing is read from the stack, so any arguments Lua
            // passes are ignored.
            CheckResAB.StartUpdate();
            pushValue(l, true);
            return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int StopAllCoroutines_s(IntPtr l)
    {
        try
        {

            // Also static and takes no arguments; it returns only the success flag.
            CheckResAB.StopAllCoroutines();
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
	static public int MakeSureDir_s(IntPtr l) {
		try {
			System.String a1;
			// With no self, the directory path is the first argument, in slot 1 rather than slot
			// 2.
			checkType(l,1,out a1);
			CheckResAB.MakeSureDir(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int GenTimestampSuffix_s(IntPtr l) {
		try {
			// The generated suffix is returned as a second value after the flag.
			var ret=CheckResAB.GenTimestampSuffix();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_curState(IntPtr l) {
		try {
			pushValue(l,true);
			// curState is a static State enum and is pushed as its integer.
			pushEnum(l,(int)CheckResAB.curState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_curState(IntPtr l) {
		try {
			// The setter still reads slot 2 although the field is static, and it casts the integer
			// to State directly.
			CheckResAB.State v=(CheckResAB.State)LuaDLL.luaL_checkinteger(l,2);
			CheckResAB.curState=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_checkResAB(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CheckResAB.checkResAB);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_checkResAB(IntPtr l) {
		try {
			UnityEngine.MonoBehaviour v;
			// checkType<MonoBehaviour> accepts any MonoBehaviour here, not only a CheckResAB.
			checkType<UnityEngine.MonoBehaviour>(l,2,out v);
			CheckResAB.checkResAB=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_WWWDownloadingSucceed(IntPtr l) {
		try {
			// The one instance field in this binding is read from the component in slot 1.
			CheckResAB self=(CheckResAB)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.WWWDownloadingSucceed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_FixMode(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CheckResAB.FixMode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_FixMode(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			CheckResAB.FixMode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CheckResAB");
		addMember(l,Restart);
		addMember(l,WWWDownloading);
		addMember(l,CopyStreamingAssetTo);
		addMember(l,CheckHttpError);
		addMember(l,DownloadLuaMd5);
		addMember(l,StartUpdate_s);
		addMember(l, StopAllCoroutines_s);
		addMember(l,MakeSureDir_s);
		addMember(l,GenTimestampSuffix_s);
		// The final false registers curState, checkResAB and FixMode as static fields.
		// WWWDownloadingSucceed uses true and passes null as its setter, which leaves it read-only
		// from Lua.
		addMember(l,"curState",get_curState,set_curState,false);
		addMember(l, "checkResAB", get_checkResAB, set_checkResAB, false);
		addMember(l,"WWWDownloadingSucceed",get_WWWDownloadingSucceed,null,true);
		addMember(l,"FixMode",get_FixMode,set_FixMode,false);
		createTypeMetatable(l,null, typeof(CheckResAB),typeof(UnityEngine.MonoBehaviour));
	}
}
