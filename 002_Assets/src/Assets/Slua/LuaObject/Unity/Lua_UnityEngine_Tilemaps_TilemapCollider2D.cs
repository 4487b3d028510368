/*
 * Exposes one method and four properties of a TilemapCollider2D to Lua through static callbacks
 * that read the C# object from argument 1 and push results back on the Lua stack. Each callback
 * first pushes true as a success flag. Getters then push the value and return 2, while setters and
 * ProcessTilemapChanges return 1. Exceptions are caught and passed to error instead of escaping
 * into native Lua code. reg must run to bind these callbacks into the type table before Lua can
 * use them.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_TilemapCollider2D : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ProcessTilemapChanges(IntPtr l) {
		try {
			// checkSelf reads the instance from argument 1, so Lua calls this with method syntax,
			// and the true pushed after the call is its only return value.
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			self.ProcessTilemapChanges();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_useDelaunayMesh(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.useDelaunayMesh);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_useDelaunayMesh(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			bool v;
			// The new value is argument 2 because argument 1 holds the collider itself.
			checkType(l,2,out v);
			self.useDelaunayMesh=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maximumTileChangeCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maximumTileChangeCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maximumTileChangeCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			uint v;
			// Read as an unsigned int to match the property's type.
			checkType(l,2,out v);
			self.maximumTileChangeCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_extrusionFactor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.extrusionFactor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_extrusionFactor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.extrusionFactor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_hasTilemapChanges(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapCollider2D self=(UnityEngine.Tilemaps.TilemapCollider2D)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hasTilemapChanges);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the type table that the addMember calls below fill, and the names given there are
		// what Lua scripts index.
		getTypeTable(l,"UnityEngine.Tilemaps.TilemapCollider2D");
		addMember(l,ProcessTilemapChanges);
		addMember(l,"useDelaunayMesh",get_useDelaunayMesh,set_useDelaunayMesh,true);
		addMember(l,"maximumTileChangeCount",get_maximumTileChangeCount,set_maximumTileChangeCount,true);
		addMember(l,"extrusionFactor",get_extrusionFactor,set_extrusionFactor,true);
		// Passing null as the setter leaves hasTilemapChanges read-only from Lua.
		addMember(l,"hasTilemapChanges",get_hasTilemapChanges,null,true);
		// Builds the metatable, naming Collider2D as the base type alongside TilemapCollider2D.
		createTypeMetatable(l,null, typeof(UnityEngine.Tilemaps.TilemapCollider2D),typeof(UnityEngine.Collider2D));
	}
}
