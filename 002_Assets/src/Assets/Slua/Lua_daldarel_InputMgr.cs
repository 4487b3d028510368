/*
 * Lets Lua scripts drive the InputMgr component through SLua. Each wrapper reads its arguments off
 * the Lua stack, calls the matching C# member, pushes true before any result and returns how many
 * values it pushed. Exceptions become Lua errors through error(l,e). reg builds the type table
 * that sends Lua calls here.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_daldarel_InputMgr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int BindJoystickEvent(IntPtr l) {
		try {
			// Slot 1 holds the instance, so the joystick argument is read from slot 2.
			daldarel.InputMgr self=(daldarel.InputMgr)checkSelf(l);
			ETCJoystick a1;
			checkType<ETCJoystick>(l,2,out a1);
			self.BindJoystickEvent(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReleaseETCJoystick(IntPtr l) {
		try {
			daldarel.InputMgr self=(daldarel.InputMgr)checkSelf(l);
			ETCJoystick a1;
			checkType<ETCJoystick>(l,2,out a1);
			self.ReleaseETCJoystick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetInHold(IntPtr l) {
		try {
			daldarel.InputMgr self=(daldarel.InputMgr)checkSelf(l);
			self.SetInHold();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.InputMgr.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.InputMgr");
		addMember(l,BindJoystickEvent);
		addMember(l,ReleaseETCJoystick);
		addMember(l,SetInHold);
		addMember(l,"Instance",get_Instance,null,false);
		// A null constructor leaves Lua no way to create the component with a call. The
		// MonoBehaviour parent lets inherited members resolve.
		createTypeMetatable(l,null, typeof(daldarel.InputMgr),typeof(UnityEngine.MonoBehaviour));
	}
}
