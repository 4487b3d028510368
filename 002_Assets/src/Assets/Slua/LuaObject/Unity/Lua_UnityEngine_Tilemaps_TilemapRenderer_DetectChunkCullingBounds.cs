/*
 * Fills a Lua enum table with the DetectChunkCullingBounds names Auto=0 and Manual=1, then pops
 * the table off the stack.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_TilemapRenderer_DetectChunkCullingBounds : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Tilemaps.TilemapRenderer.DetectChunkCullingBounds");
		addMember(l,0,"Auto");
		addMember(l,1,"Manual");
		LuaDLL.lua_pop(l, 1);
	}
}
