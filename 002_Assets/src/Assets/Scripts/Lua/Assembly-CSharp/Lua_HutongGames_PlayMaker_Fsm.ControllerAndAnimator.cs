/*
 * Exposes four properties of a HutongGames.PlayMaker.Fsm to Lua scripts: ControllerCollider,
 * RaycastHitInfo, HandleAnimatorMove and HandleAnimatorIK. Each one has a static getter and a
 * setter that take the Lua state pointer. Each function reads the Fsm from stack index 1 with
 * checkSelf. Getters push a true flag and then the value. Setters read the new value from index 2,
 * assign it and push only the flag.
 */
using System;
using SLua;
public partial class Lua_HutongGames_PlayMaker_Fsm : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ControllerCollider(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// The true flag is pushed before the value, so Lua receives two results (flag, then
			// property), which is why this returns 2.
			pushValue(l,true);
			pushValue(l,self.ControllerCollider);
			return 2;
		}
		catch(Exception e) {
			// Any failure, such as a bad self argument, is passed to error, and its return value
			// becomes this function's Lua result count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ControllerCollider(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.ControllerColliderHit v;
			// ControllerColliderHit is a class, so it is read from argument 2 with checkType;
			// argument 1 is the Fsm itself.
			checkType<UnityEngine.ControllerColliderHit>(l,2,out v);
			self.ControllerCollider=v;
			pushValue(l,true);
			// Only the success flag was pushed, so the setter reports one result and returns no
			// value to Lua.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_RaycastHitInfo(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.RaycastHitInfo);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_RaycastHitInfo(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.RaycastHit v;
			// RaycastHit is a struct, so it is read with checkValueType instead of checkType.
			checkValueType<UnityEngine.RaycastHit>(l,2,out v);
			self.RaycastHitInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_HandleAnimatorMove(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.HandleAnimatorMove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_HandleAnimatorMove(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			bool v;
			// The bool overload of checkType converts the Lua value at index 2.
			checkType(l,2,out v);
			self.HandleAnimatorMove=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_HandleAnimatorIK(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.HandleAnimatorIK);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_HandleAnimatorIK(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.HandleAnimatorIK=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
