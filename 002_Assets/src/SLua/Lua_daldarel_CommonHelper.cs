/*
 * Exposes the static helpers of CommonHelper to Lua through SLua. Each wrapper takes its arguments
 * starting at stack slot 1, since there is no self object, and calls the helper. It pushes true as
 * a success flag, then any result. reg registers the five functions in the type table.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using daldarel;
[Preserve]
public class Lua_daldarel_CommonHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetMaterialColor_s(IntPtr l) {
		try {
			UnityEngine.Material a1;
			// The _s wrappers are static, so the material sits at slot 1 rather than slot 2.
			checkType<UnityEngine.Material>(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.UInt32 a3;
			// The third argument must convert to an unsigned 32-bit integer; the conversion error
			// is caught below like any other.
			checkType(l,3,out a3);
			daldarel.CommonHelper.SetMaterialColor(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int TestCoroutineException_s(IntPtr l) {
		try {
			daldarel.CommonHelper.TestCoroutineException();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsSupportedArKit_s(IntPtr l) {
		try {
			// The boolean result follows the success flag, so two values are returned.
			System.Boolean v=daldarel.CommonHelper.IsSupportedArKit();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ObjectCacheGC_s(IntPtr l) {
		try {
			daldarel.CommonHelper.ObjectCacheGC();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ObjectCacheGCOneStep_s(IntPtr l) {
		try {
			daldarel.CommonHelper.ObjectCacheGCOneStep();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.CommonHelper");
		addMember(l,SetMaterialColor_s);
		addMember(l,TestCoroutineException_s);
		addMember(l,IsSupportedArKit_s);
		addMember(l,ObjectCacheGC_s);
		addMember(l,ObjectCacheGCOneStep_s);
		// No parent type is passed, so only the members added above are visible from Lua, and the
		// null constructor means Lua cannot create an instance.
		createTypeMetatable(l,null, typeof(daldarel.CommonHelper));
	}
}
