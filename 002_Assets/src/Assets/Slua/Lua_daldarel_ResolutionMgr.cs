/*
 * Gives Lua scripts the static resolution and brightness functions of ResolutionMgr, plus its
 * read-only Scale. Static wrappers read their arguments starting at slot 1, since no instance
 * occupies it. Each one calls the C# method, pushes true ahead of any result and returns the count
 * of pushed values. Failures turn into Lua errors via error(l,e). reg registers the functions, the
 * property and a constructor on one type table.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_daldarel_ResolutionMgr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			daldarel.ResolutionMgr o;
			// Lua can construct an instance, though every member bound here is static.
			o=new daldarel.ResolutionMgr();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init_s(IntPtr l) {
		try {
			daldarel.ResolutionMgr.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetBrightness_s(IntPtr l) {
		try {
			daldarel.ResolutionMgr.GetBrightness();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetSceneResolution_s(IntPtr l) {
		try {
			System.Single a1;
			// The float argument is read from slot 1 because static calls carry no self.
			checkType(l,1,out a1);
			daldarel.ResolutionMgr.SetSceneResolution(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetScreenResolution_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			daldarel.ResolutionMgr.SetScreenResolution(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsEmulator_s(IntPtr l) {
		try {
			// Two values go back: the success flag and the boolean result.
			System.Boolean a1=daldarel.ResolutionMgr.IsEmulator();
			pushValue(l,true);
			pushValue(l,a1);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		  }
		}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetScreenBrightness_s(IntPtr l) {
		try {
			System.Single a1;
			// The brightness arrives as a float from slot 1 and is passed through unchanged.
			checkType(l,1,out a1);
			daldarel.ResolutionMgr.SetScreenBrightness(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ResetBrightness_s(IntPtr l) {
		try {
			daldarel.ResolutionMgr.ResetBrightness();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Scale(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.ResolutionMgr.Scale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.ResolutionMgr");
		addMember(l,Init_s);
		addMember(l,GetBrightness_s);
		addMember(l,SetSceneResolution_s);
		addMember(l,SetScreenResolution_s);
		addMember(l,IsEmulator_s);
		addMember(l,SetScreenBrightness_s);
		addMember(l,ResetBrightness_s);
		// false marks Scale as static, and the null setter leaves it read-only from Lua.
		addMember(l,"Scale",get_Scale,null,false);
		createTypeMetatable(l,constructor, typeof(daldarel.ResolutionMgr));
	}
}
