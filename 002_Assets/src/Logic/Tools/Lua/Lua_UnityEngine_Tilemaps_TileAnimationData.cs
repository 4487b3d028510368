/*
 * Exposes Unity's TileAnimationData struct and the TileAnimationFlags enum to Lua through SLua.
 * TileAnimationData is a value type, so every getter and setter uses checkValueType to copy it
 * from index 1 into a local, instead of calling checkSelf. Setters change that copy and then hand
 * it to setBack so the change can reach the Lua value. Callbacks push true before any results and
 * send exceptions to error. The two reg methods build separate Lua tables for the struct and the
 * enum.
 */
using System;
using SLua;
using UnityEngine.Tilemaps;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_Tilemaps_TileAnimationData : LuaObject
{
    [UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UnityEngine.Tilemaps.TileAnimationData a1;
			// new on a struct gives its default value: animatedSprites is null, and the numeric
			// fields and flags are zero.
			a1 = new UnityEngine.Tilemaps.TileAnimationData();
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
    public static int get_animatedSprites(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData v;
            // v is a copy of the struct Lua holds; a getter only reads it, so nothing is written
            // back.
            checkValueType(l, 1, out v);
            pushValue(l, true);
            pushValue(l, v.animatedSprites);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_animatedSprites(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData self;
            checkValueType(l, 1, out self);
            UnityEngine.Sprite[] v;
            // checkArray converts the Lua value at argument 2 into a Sprite array.
            checkArray(l, 2, out v);
            self.animatedSprites = v;
            // self is only a local copy, so without setBack the assignment above would be lost
            // when this method returns.
            setBack(l, self);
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
    public static int get_animationSpeed(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData v;
            checkValueType(l, 1, out v);
            pushValue(l, true);
            pushValue(l, v.animationSpeed);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_animationSpeed(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData self;
            checkValueType(l, 1, out self);
            System.Single v;
            checkType(l, 2, out v);
            self.animationSpeed = v;
            setBack(l, self);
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
    public static int get_animationStartTime(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData v;
            checkValueType(l, 1, out v);
            pushValue(l, true);
            pushValue(l, v.animationStartTime);
            return 2;
        }
        catch(Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_animationStartTime(IntPtr l)
    {
        try
        {
            UnityEngine.Tilemaps.TileAnimationData self;
            checkValueType(l, 1, out self);
            System.Single v;
            checkType(l, 2, out v);
            self.animationStartTime = v;
            setBack(l, self);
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
            UnityEngine.Tilemaps.TileAnimationData v;
            checkValueType(l, 1, out v);
            pushValue(l, true);
            pushEnum(l, (int)v.flags);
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
            UnityEngine.Tilemaps.TileAnimationData self;
            checkValueType(l, 1, out self);
            UnityEngine.Tilemaps.TileAnimationFlags v;
            // Integer cast to TileAnimationFlags, as in the Tile binding's set_flags; the cast
            // does not check the bits, so combined flags pass through.
            v=(UnityEngine.Tilemaps.TileAnimationFlags)LuaDLL.luaL_checkinteger(l,2);
            self.flags = v;
            setBack(l, self);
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
		getTypeTable(l,"UnityEngine.Tilemaps.TileAnimationData");
		addMember(l,"animatedSprites",get_animatedSprites,set_animatedSprites,true);
		addMember(l,"animationSpeed",get_animationSpeed,set_animationSpeed,true);
		addMember(l,"animationStartTime",get_animationStartTime,set_animationStartTime,true);
		addMember(l,"flags",get_flags,set_flags,true);
		// System.ValueType is given as the parent type because TileAnimationData is a struct, not
		// a TileBase subclass.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Tilemaps.TileAnimationData),typeof(System.ValueType));
	}
}
/// <summary>
/// Publishes each TileAnimationFlags value to Lua by name, paired with the same integer that
/// get_flags pushes and set_flags accepts.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_Tilemaps_TileAnimationFlags : LuaObject
{
	public static void reg(IntPtr l)
	{
		getEnumTable(l,"UnityEngine.Tilemaps.TileAnimationFlags");
		addMember(l,(int)UnityEngine.Tilemaps.TileAnimationFlags.None,"None");
		addMember(l,(int)UnityEngine.Tilemaps.TileAnimationFlags.LoopOnce,"LoopOnce");
		addMember(l,(int)UnityEngine.Tilemaps.TileAnimationFlags.PauseAnimation,"PauseAnimation");
		addMember(l,(int)UnityEngine.Tilemaps.TileAnimationFlags.UpdatePhysics,"UpdatePhysics");
		// Pops the enum table once the four values are in it, so reg leaves the Lua stack as it
		// found it.
		LuaDLL.lua_pop(l, 1);
	}
}
