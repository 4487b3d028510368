/*
 * Exposes UnityEngine.Tilemaps.Tilemap to Lua scripts through SLua. Every static function here
 * reads the Tilemap from slot 1 of the Lua stack and further arguments from slot 2 onward. It then
 * calls the matching Tilemap method or property and pushes the outcome back. Every function
 * follows the same return shape: a leading true, then the result if there is one, and the returned
 * integer tells Lua how many values were pushed. Overloaded Tilemap methods are chosen at run time
 * by the types or the count of the arguments. reg must run against a Lua state before any of these
 * functions can be reached from Lua, because it is what places them in the type table.
 */
using System;
using SLua;
/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class. The same attribute is
/// repeated on every function and on reg so that none of them is stripped on its own.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_Tilemaps_Tilemap : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback of the LuaCSFunction delegate
	/// type. Ahead-of-time compiled platforms need this so that native Lua code can call the static
	/// method. Every wrapper below carries the same pair of attributes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCellCenterLocal(IntPtr l) {
		try {
			// checkSelf reads slot 1. If that value is not a Tilemap, the cast throws, and the
			// catch below turns the failure into an error for Lua instead of letting it escape
			// into native code.
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			// checkValueType converts the Lua value in slot 2 into a Vector3Int and writes it to
			// a1. A wrong type here also ends in the catch block.
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetCellCenterLocal(a1);
			// The true flag is pushed before the result, and the return count of 2 covers both
			// values. Pushing the result first would swap what Lua receives in its first and
			// second positions.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			// Every exception, whether from reading arguments or from the Tilemap call itself,
			// arrives here. The count that error returns is handed straight back to Lua as the
			// number of results.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCellCenterWorld(IntPtr l) {
		try {
			// Same stack layout as GetCellCenterLocal: Tilemap in slot 1 and cell in slot 2. The
			// only difference is which Tilemap method turns the cell into a position.
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetCellCenterWorld(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTile(IntPtr l) {
		try {
			// argc counts every value on the stack, the tilemap in slot 1 included. A call like
			// tilemap:GetTile(cell) therefore gives argc 2.
			int argc=LuaDLL.lua_gettop(l);
			// matchType checks the Lua values from slot 2 onward against the listed types. For
			// example, a Vector3Int in slot 2 sends the call into this branch, which returns the
			// tile object as the second value.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3Int))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l, 2, out a1);
				var ret=self.GetTile(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Vector3Int))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l, 2, out a1);
				var ret=self.GetTile<UnityEngine.Tilemaps.TileBase>(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Reached when no branch matched, for example tilemap:GetTile("x") with a string in
			// slot 2. The shape is the same as on success, two values, but with false and a
			// message in place of true and a result.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetTile to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTilesBlock(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.BoundsInt a1;
			checkValueType<UnityEngine.BoundsInt>(l,2,out a1);
			var ret=self.GetTilesBlock(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTilesBlockNonAlloc(IntPtr l) {
		try {
			// The tilemap is in slot 1, the block bounds in slot 2 and the destination array in
			// slot 3.
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.BoundsInt a1;
			checkValueType<UnityEngine.BoundsInt>(l,2,out a1);
			UnityEngine.Tilemaps.TileBase[] a2;
			// checkArray turns the Lua value in slot 3 into a TileBase[] that is handed to the
			// Tilemap call. Only the integer count that the call returns is pushed back. The array
			// itself is not pushed, so Lua receives true and the count.
			checkArray(l,3,out a2);
			var ret=self.GetTilesBlockNonAlloc(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTilesRangeCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Vector3Int a2;
			checkValueType<UnityEngine.Vector3Int>(l,3,out a2);
			var ret=self.GetTilesRangeCount(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTilesRangeNonAlloc(IntPtr l) {
		try {
			// Slots 2 to 5 hold, in order, the start cell, the end cell, a position array and a
			// tile array. The arrays are read with checkArray.
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Vector3Int a2;
			checkValueType<UnityEngine.Vector3Int>(l,3,out a2);
			UnityEngine.Vector3Int[] a3;
			checkArray(l,4,out a3);
			UnityEngine.Tilemaps.TileBase[] a4;
			checkArray(l,5,out a4);
			var ret=self.GetTilesRangeNonAlloc(a1,a2,a3,a4);
			pushValue(l,true);
			// As with the other NonAlloc wrappers, only the returned count is pushed. The arrays
			// read from slots 4 and 5 are not sent back to Lua.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTile(IntPtr l) {
		try {
			// argc is passed into each matchType check below.
			int argc=LuaDLL.lua_gettop(l);
			// SetTile has two accepted signatures after self: (Vector3Int, TileBase) or
			// (TileChangeData, bool). For example, tilemap:SetTile(cell, tile) matches this
			// branch, and tilemap:SetTile(changeData, true) matches the next one.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3Int),typeof(UnityEngine.Tilemaps.TileBase))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l, 2, out a1);
				UnityEngine.Tilemaps.TileBase a2;
				// checkType reads the tile object from slot 3 and converts it to TileBase.
				checkType(l,3,out a2);
				self.SetTile(a1,a2);
				pushValue(l,true);
				// Calls that return nothing push only the success flag, so they return 1 instead
				// of 2.
				return 1;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Tilemaps.TileChangeData),typeof(bool))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Tilemaps.TileChangeData a1;
				checkValueType<UnityEngine.Tilemaps.TileChangeData>(l, 2, out a1);
				bool a2;
				checkType(l,3,out a2);
				self.SetTile(a1,a2);
				pushValue(l,true);
				return 1;
			}
			// Neither signature matched the values from slot 2 onward. The function then pushes
			// false and a message and returns 2.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function SetTile to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTiles(IntPtr l) {
		try {
			int argc=LuaDLL.lua_gettop(l);
			// First overload: a Vector3Int array in slot 2 and a TileBase array in slot 3. Both
			// are converted with checkArray and handed to Tilemap as a pair.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3Int[]),typeof(UnityEngine.Tilemaps.TileBase[]))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int[] a1;
				checkArray(l,2,out a1);
				UnityEngine.Tilemaps.TileBase[] a2;
				checkArray(l,3,out a2);
				self.SetTiles(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.Tilemaps.TileChangeData[]),typeof(bool))){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Tilemaps.TileChangeData[] a1;
				checkArray(l,2,out a1);
				bool a2;
				checkType(l,3,out a2);
				self.SetTiles(a1,a2);
				pushValue(l,true);
				return 1;
			}
			// No matching array signature was found, so the function reports false and a message,
			// the same way SetTile does.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function SetTiles to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTilesBlock(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.BoundsInt a1;
			checkValueType<UnityEngine.BoundsInt>(l,2,out a1);
			UnityEngine.Tilemaps.TileBase[] a2;
			checkArray(l,3,out a2);
			self.SetTilesBlock(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HasTile(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.HasTile(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RefreshTile(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			self.RefreshTile(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RefreshAllTiles(IntPtr l) {
		// Takes no argument beyond the tilemap in slot 1 and pushes only the success flag.
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			self.RefreshAllTiles();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SwapTile(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Tilemaps.TileBase a1;
			checkType(l,2,out a1);
			UnityEngine.Tilemaps.TileBase a2;
			checkType(l,3,out a2);
			self.SwapTile(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ContainsTile(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Tilemaps.TileBase a1;
			checkType(l,2,out a1);
			var ret=self.ContainsTile(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUsedTilesCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			var ret=self.GetUsedTilesCount();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUsedSpritesCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			var ret=self.GetUsedSpritesCount();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUsedTilesNonAlloc(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Tilemaps.TileBase[] a1;
			checkArray(l,2,out a1);
			var ret=self.GetUsedTilesNonAlloc(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUsedSpritesNonAlloc(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Sprite[] a1;
			checkArray(l,2,out a1);
			var ret=self.GetUsedSpritesNonAlloc(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSprite(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetSprite(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTransformMatrix(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetTransformMatrix(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTransformMatrix(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Matrix4x4 a2;
			checkValueType<UnityEngine.Matrix4x4>(l,3,out a2);
			self.SetTransformMatrix(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetColor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetColor(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetColor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Color a2;
			checkType(l,3,out a2);
			self.SetColor(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTileFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetTileFlags(a1);
			pushValue(l,true);
			// pushEnum takes the enum cast to int, so Lua receives the numeric value. Combined
			// flags arrive as one integer built from the bits of all set members.
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTileFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileFlags a2;
			// luaL_checkinteger reads slot 3 as an integer, and the C# cast to TileFlags accepts
			// any integer. For example, a Lua value of 3 becomes the flags with bits 1 and 2 set,
			// whatever names those bits have.
			a2=(UnityEngine.Tilemaps.TileFlags)LuaDLL.luaL_checkinteger(l,3);
			self.SetTileFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddTileFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileFlags a2;
			a2=(UnityEngine.Tilemaps.TileFlags)LuaDLL.luaL_checkinteger(l,3);
			self.AddTileFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveTileFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileFlags a2;
			a2=(UnityEngine.Tilemaps.TileFlags)LuaDLL.luaL_checkinteger(l,3);
			self.RemoveTileFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetInstantiatedObject(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetInstantiatedObject(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetObjectToInstantiate(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetObjectToInstantiate(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetColliderType(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.Tile.ColliderType a2;
			// The collider type comes from Lua as an integer and is cast to Tile.ColliderType, the
			// same way the flags wrappers convert their flag values.
			a2=(UnityEngine.Tilemaps.Tile.ColliderType)LuaDLL.luaL_checkinteger(l,3);
			self.SetColliderType(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetColliderType(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetColliderType(a1);
			pushValue(l,true);
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAnimationFrameCount(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetAnimationFrameCount(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAnimationFrame(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetAnimationFrame(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetAnimationFrame(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.SetAnimationFrame(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAnimationTime(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetAnimationTime(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetAnimationTime(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetAnimationTime(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTileAnimationFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			var ret=self.GetTileAnimationFlags(a1);
			pushValue(l,true);
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTileAnimationFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileAnimationFlags a2;
			a2=(UnityEngine.Tilemaps.TileAnimationFlags)LuaDLL.luaL_checkinteger(l,3);
			self.SetTileAnimationFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddTileAnimationFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileAnimationFlags a2;
			a2=(UnityEngine.Tilemaps.TileAnimationFlags)LuaDLL.luaL_checkinteger(l,3);
			self.AddTileAnimationFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveTileAnimationFlags(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileAnimationFlags a2;
			a2=(UnityEngine.Tilemaps.TileAnimationFlags)LuaDLL.luaL_checkinteger(l,3);
			self.RemoveTileAnimationFlags(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FloodFill(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileBase a2;
			checkType(l,3,out a2);
			self.FloodFill(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BoxFill(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int a1;
			checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
			UnityEngine.Tilemaps.TileBase a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Int32 a5;
			checkType(l,6,out a5);
			System.Int32 a6;
			checkType(l,7,out a6);
			self.BoxFill(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InsertCells(IntPtr l) {
		try {
			// The overloads here are chosen by argument count alone, and argc includes the tilemap
			// itself. Argument types are only checked later, when the reads throw.
			int argc=LuaDLL.lua_gettop(l);
			// Three values means self, a position and a Vector3Int. For example,
			// tilemap:InsertCells(pos, counts) gives argc 3.
			if(argc==3){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
				UnityEngine.Vector3Int a2;
				checkValueType<UnityEngine.Vector3Int>(l,3,out a2);
				self.InsertCells(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(argc==5){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				self.InsertCells(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			// Reached for any argument count other than 3 or 5. The function pushes false and a
			// message and returns 2.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function InsertCells to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DeleteCells(IntPtr l) {
		try {
			// Works the same way as InsertCells: 3 values select the Vector3Int overload, 5 values
			// select the overload with three Int32 values, and any other count gets the no-match
			// reply.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==3){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
				UnityEngine.Vector3Int a2;
				checkValueType<UnityEngine.Vector3Int>(l,3,out a2);
				self.DeleteCells(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(argc==5){
				UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
				UnityEngine.Vector3Int a1;
				checkValueType<UnityEngine.Vector3Int>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				self.DeleteCells(a1,a2,a3,a4);
				pushValue(l,true);
				return 1;
			}
			// Reached when argc is neither 3 nor 5.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function DeleteCells to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearAllTiles(IntPtr l) {
		// Needs only self and pushes only true once Tilemap has run the call.
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			self.ClearAllTiles();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResizeBounds(IntPtr l) {
		// Needs only self and pushes only true.
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			self.ResizeBounds();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CompressBounds(IntPtr l) {
		// Needs only self and pushes only true.
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			self.CompressBounds();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_layoutGrid(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layoutGrid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_cellBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cellBounds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_localBounds(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.localBounds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_animationFrameRate(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationFrameRate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_animationFrameRate(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.animationFrameRate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_color(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.color);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_color(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.color=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_origin(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.origin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_origin(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int v;
			checkValueType<UnityEngine.Vector3Int>(l,2,out v);
			self.origin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_size(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.size);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_size(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3Int v;
			checkValueType<UnityEngine.Vector3Int>(l,2,out v);
			self.size=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_tileAnchor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.tileAnchor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_tileAnchor(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.tileAnchor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_orientation(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			// The orientation enum is pushed as its integer value, so Lua compares it against
			// numbers.
			pushEnum(l,(int)self.orientation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_orientation(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Tilemaps.Tilemap.Orientation v;
			// The integer read from slot 2 is cast straight to Tilemap.Orientation, the reverse of
			// what get_orientation pushes.
			v=(UnityEngine.Tilemaps.Tilemap.Orientation)LuaDLL.luaL_checkinteger(l,2);
			self.orientation=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_orientationMatrix(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.orientationMatrix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_orientationMatrix(IntPtr l) {
		try {
			UnityEngine.Tilemaps.Tilemap self=(UnityEngine.Tilemaps.Tilemap)checkSelf(l);
			UnityEngine.Matrix4x4 v;
			// The type argument of checkValueType is inferred from out v, so this reads a
			// Matrix4x4 from slot 2.
			checkValueType(l,2,out v);
			self.orientationMatrix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The type table is looked up by the full type name of Tilemap.
		getTypeTable(l,"UnityEngine.Tilemaps.Tilemap");
		// Method wrappers are registered by delegate alone, with no name string. Property wrappers
		// further down pass an explicit name.
		addMember(l,new LuaCSFunction(GetCellCenterLocal));
		addMember(l,new LuaCSFunction(GetCellCenterWorld));
		addMember(l,new LuaCSFunction(GetTile));
		addMember(l,new LuaCSFunction(GetTilesBlock));
		addMember(l,new LuaCSFunction(GetTilesBlockNonAlloc));
		addMember(l,new LuaCSFunction(GetTilesRangeCount));
		addMember(l,new LuaCSFunction(GetTilesRangeNonAlloc));
		addMember(l,new LuaCSFunction(SetTile));
		addMember(l,new LuaCSFunction(SetTiles));
		addMember(l,new LuaCSFunction(SetTilesBlock));
		addMember(l,new LuaCSFunction(HasTile));
		addMember(l,new LuaCSFunction(RefreshTile));
		addMember(l,new LuaCSFunction(RefreshAllTiles));
		addMember(l,new LuaCSFunction(SwapTile));
		addMember(l,new LuaCSFunction(ContainsTile));
		addMember(l,new LuaCSFunction(GetUsedTilesCount));
		addMember(l,new LuaCSFunction(GetUsedSpritesCount));
		addMember(l,new LuaCSFunction(GetUsedTilesNonAlloc));
		addMember(l,new LuaCSFunction(GetUsedSpritesNonAlloc));
		addMember(l,new LuaCSFunction(GetSprite));
		addMember(l,new LuaCSFunction(GetTransformMatrix));
		addMember(l,new LuaCSFunction(SetTransformMatrix));
		addMember(l,new LuaCSFunction(GetColor));
		addMember(l,new LuaCSFunction(SetColor));
		addMember(l,new LuaCSFunction(GetTileFlags));
		addMember(l,new LuaCSFunction(SetTileFlags));
		addMember(l,new LuaCSFunction(AddTileFlags));
		addMember(l,new LuaCSFunction(RemoveTileFlags));
		addMember(l,new LuaCSFunction(GetInstantiatedObject));
		addMember(l,new LuaCSFunction(GetObjectToInstantiate));
		addMember(l,new LuaCSFunction(SetColliderType));
		addMember(l,new LuaCSFunction(GetColliderType));
		addMember(l,new LuaCSFunction(GetAnimationFrameCount));
		addMember(l,new LuaCSFunction(GetAnimationFrame));
		addMember(l,new LuaCSFunction(SetAnimationFrame));
		addMember(l,new LuaCSFunction(GetAnimationTime));
		addMember(l,new LuaCSFunction(SetAnimationTime));
		addMember(l,new LuaCSFunction(GetTileAnimationFlags));
		addMember(l,new LuaCSFunction(SetTileAnimationFlags));
		addMember(l,new LuaCSFunction(AddTileAnimationFlags));
		addMember(l,new LuaCSFunction(RemoveTileAnimationFlags));
		addMember(l,new LuaCSFunction(FloodFill));
		addMember(l,new LuaCSFunction(BoxFill));
		addMember(l,new LuaCSFunction(InsertCells));
		addMember(l,new LuaCSFunction(DeleteCells));
		addMember(l,new LuaCSFunction(ClearAllTiles));
		addMember(l,new LuaCSFunction(ResizeBounds));
		addMember(l,new LuaCSFunction(CompressBounds));
		// These three properties are registered with null as the setter. Lua gets a getter for
		// them but no setter in this class.
		addMember(l,"layoutGrid",new LuaCSFunction(get_layoutGrid),null,true);
		addMember(l,"cellBounds",new LuaCSFunction(get_cellBounds),null,true);
		addMember(l,"localBounds",new LuaCSFunction(get_localBounds),null,true);
		// The remaining properties get both a getter and a setter delegate, so Lua can read and
		// assign them.
		addMember(l,"animationFrameRate",new LuaCSFunction(get_animationFrameRate),new LuaCSFunction(set_animationFrameRate),true);
		addMember(l,"color",new LuaCSFunction(get_color),new LuaCSFunction(set_color),true);
		addMember(l,"origin",new LuaCSFunction(get_origin),new LuaCSFunction(set_origin),true);
		addMember(l,"size",new LuaCSFunction(get_size),new LuaCSFunction(set_size),true);
		addMember(l,"tileAnchor",new LuaCSFunction(get_tileAnchor),new LuaCSFunction(set_tileAnchor),true);
		addMember(l,"orientation",new LuaCSFunction(get_orientation),new LuaCSFunction(set_orientation),true);
		addMember(l,"orientationMatrix",new LuaCSFunction(get_orientationMatrix),new LuaCSFunction(set_orientationMatrix),true);
		// Finishes the registration for typeof(Tilemap) and names GridLayout, the base class of
		// Tilemap in UnityEngine, as the parent type. It runs after every addMember call so that
		// all the members above are in the table when it does.
		createTypeMetatable(l,null, typeof(UnityEngine.Tilemaps.Tilemap),typeof(UnityEngine.GridLayout));
	}
}
