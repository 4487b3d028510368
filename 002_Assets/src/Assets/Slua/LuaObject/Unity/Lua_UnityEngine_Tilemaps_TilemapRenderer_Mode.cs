/*
 * Fills a Lua enum table with the Mode names Chunk=0 and Individual=1, then pops it off the stack.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_TilemapRenderer_Mode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Tilemaps.TilemapRenderer.Mode");
		addMember(l,0,"Chunk");
		addMember(l,1,"Individual");
		LuaDLL.lua_pop(l, 1);
	}
}
