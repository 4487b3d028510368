/*
 * Exposes the FollowSth component's Init and Uninit to Lua. Both wrappers resolve the instance
 * from slot 1, forward the call and push only true; exceptions become Lua errors.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_daldarel_Misc_FollowSth : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init(IntPtr l) {
		try {
			daldarel.Misc.FollowSth self=(daldarel.Misc.FollowSth)checkSelf(l);
			UnityEngine.Transform a1;
			// Init takes a Transform from slot 2 and a string from slot 3, in that order.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.Init(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Uninit(IntPtr l) {
		try {
			daldarel.Misc.FollowSth self=(daldarel.Misc.FollowSth)checkSelf(l);
			self.Uninit();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.Misc.FollowSth");
		addMember(l,Init);
		addMember(l,Uninit);
		createTypeMetatable(l,null, typeof(daldarel.Misc.FollowSth),typeof(UnityEngine.MonoBehaviour));
	}
}
