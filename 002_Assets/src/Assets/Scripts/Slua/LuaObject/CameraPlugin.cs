/*
 * Binds the CameraPlugin component to Lua with three instance methods and the _permission field,
 * all reached through the component in stack slot 1. Results follow the usual convention: a
 * leading true for success, then any value.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_CameraPlugin : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int Initialize(IntPtr l) {
		try {
			CameraPlugin self=(CameraPlugin)checkSelf(l);
			self.Initialize();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int applyPermission(IntPtr l) {
		try {
			CameraPlugin self=(CameraPlugin)checkSelf(l);
			self.applyPermission();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int onPermissionChange(IntPtr l) {
		try {
			CameraPlugin self=(CameraPlugin)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.onPermissionChange(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get__permission(IntPtr l) {
		try {
			CameraPlugin self=(CameraPlugin)checkSelf(l);
			pushValue(l,true);
			// The PermissionState enum crosses to Lua as its integer value.
			pushEnum(l,(int)self._permission);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set__permission(IntPtr l) {
		try {
			CameraPlugin self=(CameraPlugin)checkSelf(l);
			// luaL_checkinteger rejects a slot 2 that is not an integer. The integer is then cast
			// straight to PermissionState, so Lua writes the same numbers the getter returns.
			CameraPlugin.PermissionState v=(CameraPlugin.PermissionState)LuaDLL.luaL_checkinteger(l,2);
			self._permission=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CameraPlugin");
		addMember(l,Initialize);
		addMember(l,applyPermission);
		addMember(l,onPermissionChange);
		addMember(l,"_permission",get__permission,set__permission,true);
		createTypeMetatable(l,null, typeof(CameraPlugin),typeof(UnityEngine.MonoBehaviour));
	}
}
