/*
 * Gives Lua read and write access to eight TilemapRenderer properties, each as a getter and setter
 * pair of static callbacks over the instance in argument 1. Getters push a true success flag and
 * then the value, and return 2. Setters read argument 2, assign it, push true and return 1. Four
 * of the properties are enums: getters push them as integers through pushEnum, and setters cast
 * the integer from luaL_checkinteger straight to the enum type. Any exception is turned into a Lua
 * error by error, and reg binds all the pairs to the type table with Renderer as the base.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_Tilemaps_TilemapRenderer : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_chunkSize(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.chunkSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_chunkSize(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			UnityEngine.Vector3Int v;
			// Vector3Int is read from argument 2 with checkValueType rather than the checkType
			// used by the other setters.
			checkValueType(l,2,out v);
			self.chunkSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_chunkCullingBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			// Returns a Vector3, the same type that set_chunkCullingBounds accepts.
			pushValue(l,self.chunkCullingBounds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_chunkCullingBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			UnityEngine.Vector3 v;
			// Argument 2 is read as a Vector3, the same type the getter pushes back.
			checkType(l,2,out v);
			self.chunkCullingBounds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxChunkCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxChunkCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxChunkCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			int v;
			// Read as a C# int and passed to the renderer unchanged, with no range check here.
			checkType(l,2,out v);
			self.maxChunkCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maxFrameAge(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			// Like the other getters, this returns two values, so a Lua caller can test the flag
			// before using the result.
			pushValue(l,self.maxFrameAge);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maxFrameAge(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.maxFrameAge=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sortOrder(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			// The enum is cast to int, so Lua sees the numbers that
			// Lua_UnityEngine_Tilemaps_TilemapRenderer_SortOrder registers, for example TopLeft as
			// 2.
			pushEnum(l,(int)self.sortOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sortOrder(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			// The Lua integer is cast straight to SortOrder, so passing 3 sets TopRight, and a
			// number outside 0 to 3 is cast without being rejected.
			UnityEngine.Tilemaps.TilemapRenderer.SortOrder v=(UnityEngine.Tilemaps.TilemapRenderer.SortOrder)LuaDLL.luaL_checkinteger(l,2);
			self.sortOrder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_mode(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			// Mode is pushed as its integer value, 0 for Chunk or 1 for Individual.
			pushEnum(l,(int)self.mode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_mode(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			// Integer 0 gives Chunk and 1 gives Individual, matching the Mode enum table.
			UnityEngine.Tilemaps.TilemapRenderer.Mode v=(UnityEngine.Tilemaps.TilemapRenderer.Mode)LuaDLL.luaL_checkinteger(l,2);
			self.mode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_detectChunkCullingBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			// Pushed as 0 or 1, the Auto and Manual values registered in the
			// DetectChunkCullingBounds table.
			pushEnum(l,(int)self.detectChunkCullingBounds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_detectChunkCullingBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			// 0 selects Auto and 1 selects Manual, as in the DetectChunkCullingBounds enum table.
			UnityEngine.Tilemaps.TilemapRenderer.DetectChunkCullingBounds v=(UnityEngine.Tilemaps.TilemapRenderer.DetectChunkCullingBounds)LuaDLL.luaL_checkinteger(l,2);
			self.detectChunkCullingBounds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_maskInteraction(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.maskInteraction);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_maskInteraction(IntPtr l) {
		try {
			UnityEngine.Tilemaps.TilemapRenderer self=(UnityEngine.Tilemaps.TilemapRenderer)checkSelf(l);
			// The integer from argument 2 is cast directly to SpriteMaskInteraction, as with the
			// other enum setters.
			UnityEngine.SpriteMaskInteraction v=(UnityEngine.SpriteMaskInteraction)LuaDLL.luaL_checkinteger(l,2);
			self.maskInteraction=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Opens the TilemapRenderer type table, and each addMember below pairs a Lua property name
		// with its getter and setter.
		getTypeTable(l,"UnityEngine.Tilemaps.TilemapRenderer");
		addMember(l,"chunkSize",get_chunkSize,set_chunkSize,true);
		addMember(l,"chunkCullingBounds",get_chunkCullingBounds,set_chunkCullingBounds,true);
		addMember(l,"maxChunkCount",get_maxChunkCount,set_maxChunkCount,true);
		addMember(l,"maxFrameAge",get_maxFrameAge,set_maxFrameAge,true);
		addMember(l,"sortOrder",get_sortOrder,set_sortOrder,true);
		addMember(l,"mode",get_mode,set_mode,true);
		addMember(l,"detectChunkCullingBounds",get_detectChunkCullingBounds,set_detectChunkCullingBounds,true);
		addMember(l,"maskInteraction",get_maskInteraction,set_maskInteraction,true);
		// Builds the metatable with Renderer given as the base type of TilemapRenderer.
		createTypeMetatable(l,null, typeof(UnityEngine.Tilemaps.TilemapRenderer),typeof(UnityEngine.Renderer));
	}
}
