/*
 * Exposes three read-write instance fields of ChatBtnPos to Lua, a GameObject and two Vector3
 * positions, with no methods. Each getter pushes the success flag and then the value, returning 2;
 * each setter reads the value from slot 2 and returns 1.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_ChatBtnPos : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_obj(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.obj);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_obj(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			UnityEngine.GameObject v;
			// obj is a GameObject, while CityPos and BattlePos are Vector3 values; each setter
			// picks its checkType overload by the type of its out variable.
			checkType(l,2,out v);
			self.obj=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_CityPos(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			pushValue(l,true);
			// The Vector3 is pushed as one value, so a position such as (1, 2, 0) reaches Lua as a
			// single result after the flag, which is why the count is 2.
			pushValue(l,self.CityPos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_CityPos(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.CityPos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_BattlePos(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.BattlePos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_BattlePos(IntPtr l) {
		try {
			ChatBtnPos self=(ChatBtnPos)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.BattlePos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ChatBtnPos");
		// All three fields are registered with true, as instance members reached through self.
		addMember(l,"obj",get_obj,set_obj,true);
		addMember(l,"CityPos",get_CityPos,set_CityPos,true);
		addMember(l,"BattlePos",get_BattlePos,set_BattlePos,true);
		createTypeMetatable(l,null, typeof(ChatBtnPos),typeof(UnityEngine.MonoBehaviour));
	}
}
