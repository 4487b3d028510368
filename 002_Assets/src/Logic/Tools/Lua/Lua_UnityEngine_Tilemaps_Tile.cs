/*
 * Lets Lua scripts create Unity Tilemaps Tile objects and use their GetTileData method and six
 * properties through SLua. Each callback reads its arguments from the Lua stack behind l, with the
 * tile at index 1 fetched by checkSelf. It calls the matching Tile member, pushes true followed by
 * any results, and returns how many values it pushed. Any exception is passed to error, and
 * error's return value becomes the result count. reg ties the callbacks to Lua names and must run
 * before Lua code can reach them.
 */
using System;
using SLua;
using UnityEngine.Tilemaps;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_Tilemaps_Tile : LuaObject
{
    [UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UnityEngine.Tilemaps.Tile a1;
			a1 = new UnityEngine.Tilemaps.Tile();
			pushValue(l, true);
			pushValue(l, a1);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetTileData(IntPtr l)
    {
        try
        {
            // Index 1 is the tile; the explicit cast throws InvalidCastException for any other
            // object, and the catch below turns that into an error result.
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Vector3Int a2;
            checkValueType(l, 2, out a2);
            UnityEngine.Tilemaps.ITilemap a3;
            checkType(l, 3, out a3);
            UnityEngine.Tilemaps.TileData a4;
            // TileData is a struct passed by ref, so the value read from argument 4 is only a
            // starting point. GetTileData fills this local copy, and Lua sees the filled data only
            // because it is pushed back as the second result.
            checkValueType(l, 4, out a4);
            self.GetTileData(a2, a3, ref a4);
            pushValue(l, true);
            pushValue(l, a4);
            // Two results: the true flag, then the updated TileData; the value Lua passed as
            // argument 4 keeps its old contents.
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_sprite(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.sprite);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_sprite(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Sprite v;
            checkType(l, 2, out v);
            self.sprite = v;
            pushValue(l, true);
            // Setters return 1 because only the true flag is pushed; the new value is not echoed
            // back.
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_color(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.color);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_color(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Color v;
            checkType(l, 2, out v);
            self.color = v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_transform(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.transform);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_transform(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Matrix4x4 v;
            checkValueType(l, 2, out v);
            self.transform = v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_gameObject(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.gameObject);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_gameObject(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l, 2, out v);
            self.gameObject = v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_flags(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            // The enum is pushed as its integer value, so Lua sees a number rather than a name.
            pushEnum(l, (int)self.flags);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_flags(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Tilemaps.TileFlags v;
            // The integer from argument 2 is cast straight to TileFlags. A C# enum cast keeps any
            // integer, so flags combined in Lua arrive as the same bits.
            v=(UnityEngine.Tilemaps.TileFlags)LuaDLL.luaL_checkinteger(l,2);
            self.flags = v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_colliderType(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            pushValue(l, true);
            pushEnum(l, (int)self.colliderType);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_colliderType(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.Tile self = (UnityEngine.Tilemaps.Tile)checkSelf(l);
            UnityEngine.Tilemaps.Tile.ColliderType v;
            // Same integer-to-enum cast as set_flags, here for the collider type;
            // luaL_checkinteger requires an integer at argument 2.
            v=(UnityEngine.Tilemaps.Tile.ColliderType)LuaDLL.luaL_checkinteger(l,2);
            self.colliderType = v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l)
	{
		// getTypeTable starts the Lua table for this type under its full name. The addMember calls
		// fill it and createTypeMetatable completes it, so any new member has to be added between
		// the two.
		getTypeTable(l,"UnityEngine.Tilemaps.Tile");
		// GetTileData is registered as a method. Each property below pairs a getter and a setter
		// under the name Lua uses.
		addMember(l,GetTileData);
		addMember(l,"sprite",get_sprite,set_sprite,true);
		addMember(l,"color",get_color,set_color,true);
		addMember(l,"transform",get_transform,set_transform,true);
		addMember(l,"gameObject",get_gameObject,set_gameObject,true);
		addMember(l,"flags",get_flags,set_flags,true);
		addMember(l,"colliderType",get_colliderType,set_colliderType,true);
		// The constructor callback backs Tile creation from Lua. TileBase is given as the base
		// type, which links this table to the one Lua_UnityEngine_Tilemaps_TileBase.reg builds.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Tilemaps.Tile),typeof(UnityEngine.Tilemaps.TileBase));
	}
}
