/*
 * Fills a Lua enum table with the four SortOrder corner names, valued 0 to 3, then pops the table
 * from the stack.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_TilemapRenderer_SortOrder : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Tilemaps.TilemapRenderer.SortOrder");
		addMember(l,0,"BottomLeft");
		addMember(l,1,"BottomRight");
		addMember(l,2,"TopLeft");
		addMember(l,3,"TopRight");
		LuaDLL.lua_pop(l, 1);
	}
}
