/*
 * Exposes daldarel.EffectProxy to Lua through SLua. Each function reads its arguments from the Lua
 * stack, calls the matching EffectProxy member and pushes true, followed by the return value if
 * there is one. Its int result is the count of values pushed. Functions ending in _s call static
 * members, so their arguments start at stack slot 1. Instance functions take the EffectProxy from
 * slot 1 through checkSelf, so their arguments start at slot 2. reg must run before Lua can use
 * any of these functions, since it is what adds them to the type table.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using daldarel;
[Preserve]
public class Lua_daldarel_EffectProxy : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Create_s(IntPtr l) {
		try {
			System.Boolean a1;
			// Create_s needs a boolean in slot 1 and a number in slot 2; checkType fails on any
			// other type, and the catch below handles that failure.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.GameObject v=daldarel.EffectProxy.Create(a1,a2);
			// The leading true tells the Lua caller the call succeeded, so 2 counts that flag plus
			// the GameObject.
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			// Any exception from the argument checks or from the call comes back as the result of
			// error(l,e), so nothing is thrown out of the callback.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Clear_s(IntPtr l) {
		try {
			daldarel.EffectProxy.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Unload(IntPtr l) {
		try {
			// checkSelf reads the EffectProxy instance from slot 1, which is why instance
			// functions such as SetEffectLevel read their own argument from slot 2.
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			self.Unload();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Free(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			self.Free();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsActive(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			System.Boolean v=self.IsActive();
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
	static public int GetUId(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			System.Int32 v=self.GetUId();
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
	static public int SetEffectLevel(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetEffectLevel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OnEnd(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			self.OnEnd();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int RemoveControl_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			daldarel.EffectProxy.RemoveControl(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetFXObj(IntPtr l) {
		try {
			daldarel.EffectProxy self=(daldarel.EffectProxy)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			self.SetFXObj(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill, and
		// createTypeMetatable finishes it, so these calls must keep this order.
		getTypeTable(l,"daldarel.EffectProxy");
		addMember(l,Create_s);
		addMember(l,Clear_s);
		addMember(l,Unload);
		addMember(l,Free);
		addMember(l,IsActive);
		addMember(l,GetUId);
		addMember(l,SetEffectLevel);
		addMember(l,OnEnd);
		addMember(l,RemoveControl_s);
		addMember(l,SetFXObj);
		// The null means no constructor is registered for Lua; UnityEngine.MonoBehaviour is passed
		// as the base type for member lookup.
		createTypeMetatable(l,null, typeof(daldarel.EffectProxy),typeof(UnityEngine.MonoBehaviour));
	}
}
