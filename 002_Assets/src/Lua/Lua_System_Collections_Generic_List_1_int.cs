/*
 * Registers List<int> with Lua as the type table ListInt, without exposing any of its members.
 */
using System;
using SLua;
using UnityEngine.Scripting;
// List<int> 的类表: LuaBindUtils 只注册这个类型, 不包装它的成员
[Preserve]
public class Lua_System_Collections_Generic_List_1_int : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"ListInt");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.List<System.Int32>));
	}
}
