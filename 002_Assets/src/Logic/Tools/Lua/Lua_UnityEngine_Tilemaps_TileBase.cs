/*
 * Exposes the TileBase methods RefreshTile, GetTileData, GetTileAnimationData and StartUp to Lua.
 * Each callback reads the tile from index 1 with checkSelf and the position and ITilemap from
 * arguments 2 and 3, then calls the method. It pushes true followed by any results, and exceptions
 * go to error. Struct arguments passed by ref are pushed back after the call, since the copies Lua
 * passed in are not changed.
 */
using System;
using SLua;
using UnityEngine.Tilemaps;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_Tilemaps_TileBase : LuaObject
{
    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RefreshTile(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileBase self = (UnityEngine.Tilemaps.TileBase)checkSelf(l);
            UnityEngine.Vector3Int a2;
            checkValueType(l, 2, out a2);
            UnityEngine.Tilemaps.ITilemap a3;
            checkType(l, 3, out a3);
            self.RefreshTile(a2, a3);
            pushValue(l, true);
            // RefreshTile has no result, so only the true flag is returned.
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetTileData(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileBase self = (UnityEngine.Tilemaps.TileBase)checkSelf(l);
            UnityEngine.Vector3Int a2;
            checkValueType(l, 2, out a2);
            UnityEngine.Tilemaps.ITilemap a3;
            checkType(l, 3, out a3);
            UnityEngine.Tilemaps.TileData a4;
            checkValueType(l, 4, out a4);
            self.GetTileData(a2, a3, ref a4);
            pushValue(l, true);
            pushValue(l, a4);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetTileAnimationData(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileBase self = (UnityEngine.Tilemaps.TileBase)checkSelf(l);
            UnityEngine.Vector3Int a2;
            checkValueType(l, 2, out a2);
            UnityEngine.Tilemaps.ITilemap a3;
            checkType(l, 3, out a3);
            UnityEngine.Tilemaps.TileAnimationData a4;
            checkValueType(l, 4, out a4);
            // As in GetTileData, the TileAnimationData from argument 4 is a starting value that
            // the call fills by ref. The bool the call returns is kept separately.
            System.Boolean v=self.GetTileAnimationData(a2, a3, ref a4);
            pushValue(l, true);
            pushValue(l, v);
            pushValue(l, a4);
            // Three results in order: true, the bool from GetTileAnimationData, then the filled
            // TileAnimationData.
            return 3;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StartUp(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileBase self = (UnityEngine.Tilemaps.TileBase)checkSelf(l);
            UnityEngine.Vector3Int a2;
            checkValueType(l, 2, out a2);
            UnityEngine.Tilemaps.ITilemap a3;
            checkType(l, 3, out a3);
            UnityEngine.GameObject a4;
            checkType(l, 4, out a4);
            // StartUp also takes a GameObject as argument 4, and its bool result is the second
            // value Lua receives.
            System.Boolean v=self.StartUp(a2, a3, a4);
            pushValue(l, true);
            pushValue(l, v);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Tilemaps.TileBase");
		addMember(l,RefreshTile);
		addMember(l,GetTileData);
		addMember(l,GetTileAnimationData);
		addMember(l,StartUp);
		// null is passed as the constructor, so this type table gives Lua no way to create a
		// TileBase; ScriptableObject is given as its parent type.
		createTypeMetatable(l,null, typeof(UnityEngine.Tilemaps.TileBase),typeof(UnityEngine.ScriptableObject));
	}
}
