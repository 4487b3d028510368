/*
 * Fills a Lua enum table with the Tile.ColliderType names and values, then pops the table.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_Tile_ColliderType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Tilemaps.Tile.ColliderType");
		addMember(l,0,"None");
		addMember(l,1,"Sprite");
		addMember(l,2,"Grid");
		LuaDLL.lua_pop(l, 1);
	}
}
