/*
 * Fills a Lua enum table with seven Tilemap.Orientation names, the six axis pairs as 0 to 5 and
 * Custom as 6, then pops it.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_Tilemap_Orientation : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Tilemaps.Tilemap.Orientation");
		addMember(l,0,"XY");
		addMember(l,1,"XZ");
		addMember(l,2,"YX");
		addMember(l,3,"YZ");
		addMember(l,4,"ZX");
		addMember(l,5,"ZY");
		addMember(l,6,"Custom");
		LuaDLL.lua_pop(l, 1);
	}
}
