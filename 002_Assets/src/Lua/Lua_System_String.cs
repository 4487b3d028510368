/*
 * Registers System.String with Lua as the type table String, adding no member functions.
 */
using System;
using SLua;
using UnityEngine.Scripting;
// System.String 的类表: LuaBindUtils 只注册这个类型, 不包装它的成员
[Preserve]
public class Lua_System_String : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"String");
		createTypeMetatable(l,null, typeof(System.String));
	}
}
