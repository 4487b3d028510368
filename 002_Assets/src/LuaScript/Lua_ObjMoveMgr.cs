/*
 * Lets Lua scripts drive the daldarel.ObjMoveMgr singleton through SLua. Each callback reads its
 * arguments off the Lua stack, forwards them to ObjMoveMgr.Inst, and reports its results with ok,
 * while error turns any exception into a Lua error. AddObj registers a transform and returns an
 * int, and every other object call takes an int as its first argument. reg must run first to build
 * the Lua type table that makes these callbacks reachable.
 */
using System;
using SLua;
public class Lua_ObjMoveMgr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddObj(IntPtr l) {
		try {
			// The first stack slot is read as a game object wrapper, and only its transform is
			// handed to the manager.
			UnityEngine.Transform trans=LuaUtil.checkSelfGameObjectWrapper(l).transform;
			int o=daldarel.ObjMoveMgr.Inst.AddObj(trans);
			pushValue(l,o);
			// ok(l,1) reports the single int just pushed as the Lua return value.
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DelObj(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			daldarel.ObjMoveMgr.Inst.DelObj(a1);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShadow(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			UnityEngine.Transform a2=null;
			// The second argument is read only when exactly two arguments are passed. With any
			// other count a2 stays null and SetShadow receives a null transform.
			if(LuaDLL.lua_gettop(l)==2){
                UnityEngine.GameObject trans=null;
				checkType(l,2,out trans);
				a2 = trans.transform;
			}
			daldarel.ObjMoveMgr.Inst.SetShadow(a1,a2);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			daldarel.ObjMoveMgr.Inst.Stop(a1);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMove(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			float a4;
			checkType(l,4,out a4);
			float a5;
			checkType(l,5,out a5);
			// Stack slots 2 to 5 are passed through as four floats in their original order, the
			// same layout SetForward uses.
			daldarel.ObjMoveMgr.Inst.SetMove(a1,a2,a3,a4,a5);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetForward(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			float a4;
			checkType(l,4,out a4);
			float a5;
			checkType(l,5,out a5);
			daldarel.ObjMoveMgr.Inst.SetForward(a1,a2,a3,a4,a5);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			float a1;
			checkType(l,1,out a1);
			daldarel.ObjMoveMgr.Inst.Update(a1);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.ObjMoveMgr");
		LuaUtil.addMember(l,AddObj,"AddObj",false);
		LuaUtil.addMember(l,DelObj,"DelObj",false);
		LuaUtil.addMember(l,Stop,"Stop",false);
		LuaUtil.addMember(l,SetMove,"SetMove",false);
		LuaUtil.addMember(l,SetForward,"SetForward",false);
		LuaUtil.addMember(l,SetShadow,"SetShadow",false);
		LuaUtil.addMember(l,Update,"Update",false);
		createTypeMetatable(l,null, typeof(daldarel.ObjMoveMgr));
	}
}
