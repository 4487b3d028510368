/*
 * Registers CameraOverdraw for Lua with no members of its own, so only what its MonoBehaviour
 * parent exposes is reachable.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_CameraOverdraw : LuaObject {
		[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"CameraOverdraw");
		createTypeMetatable(l,null, typeof(CameraOverdraw),typeof(UnityEngine.MonoBehaviour));
	}
}
