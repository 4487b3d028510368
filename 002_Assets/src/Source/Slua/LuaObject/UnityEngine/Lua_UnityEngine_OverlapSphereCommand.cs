/*
 * Exposes Unity's OverlapSphereCommand struct to Lua: a constructor chooses an overload from the
 * argument count, ScheduleBatch_s forwards to Unity's batch scheduler, and paired getters and
 * setters read or write each field. Every entry point pushes a leading true before its results,
 * and any caught exception is returned through error instead. reg must run before Lua can
 * construct or index the type. Because the struct is checked out of the stack as a copy, each
 * setter writes it back with setBack.
 */
using System;
using SLua;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_UnityEngine_OverlapSphereCommand : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l)
	{
		try
		{
			// Arguments are read from index 2 onward, so count is one more than the number passed:
			// three arguments (point, radius, parameters) give count 4.
			var count = LuaDLL.lua_gettop(l);
			OverlapSphereCommand ret;
			if (count == 4)
			{
				Vector3 a1;
				checkType(l, 2, out a1);
				float a2;
				checkType(l, 3, out a2);
				var a3 = new QueryParameters();
				checkValueType(l, 4, out a3);
				ret = new OverlapSphereCommand(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if (count == 5)
			{
				// Five slots means a physics scene comes before point, radius and query
				// parameters.
				var a1 = new PhysicsScene();
				checkValueType(l, 2, out a1);
				Vector3 a2;
				checkType(l, 3, out a2);
				float a3;
				checkType(l, 4, out a3);
				var a4 = new QueryParameters();
				checkValueType(l, 5, out a4);
				ret = new OverlapSphereCommand(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if (count == 1)
			{
				// Count 1 means no arguments, so the struct keeps its default field values.
				ret=new OverlapSphereCommand();
				pushValue(l, true);
				pushObject(l, ret);
				return 2;
			}
			// Any other count, such as two or three arguments, fails here.
			return error(l, "New object failed.");
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ScheduleBatch_s(IntPtr l)
	{
		try
		{
			NativeArray<OverlapSphereCommand> a1;
			checkValueType(l, 1, out a1);
			NativeArray<ColliderHit> a2;
			checkValueType(l, 2, out a2);
			int a3;
			checkType(l, 3, out a3);
			int a4;
			checkType(l, 4, out a4);
			JobHandle a5;
			checkValueType(l, 5, out a5);
			// Unity reads these as commands, results, minimum commands per job, maximum hits per
			// command and the dependency; the returned JobHandle goes back to Lua.
			var ret = OverlapSphereCommand.ScheduleBatch(a1, a2, a3, a4, a5);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_queryParameters(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			pushValue(l, true);
			pushValue(l, v.queryParameters);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_queryParameters(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			QueryParameters arg0;
			checkValueType(l, 2, out arg0);
			v.queryParameters = arg0;
			// Without this write-back only the local copy changes and the Lua value keeps its old
			// point; the same holds in every setter.
			setBack(l, v);
			pushValue(l, true);
			// Setters return only the true flag, not the new value.
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_point(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			pushValue(l, true);
			pushValue(l, v.point);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_point(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			Vector3 arg0;
			checkType(l, 2, out arg0);
			v.point = arg0;
			setBack(l, v);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_radius(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			pushValue(l, true);
			pushValue(l, v.radius);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_radius(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			float arg0;
			checkType(l, 2, out arg0);
			v.radius = arg0;
			setBack(l, v);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_physicsScene(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			pushValue(l, true);
			pushValue(l, v.physicsScene);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_physicsScene(IntPtr l)
	{
		try
		{
			OverlapSphereCommand v;
			checkValueType(l, 1, out v);
			PhysicsScene arg0;
			checkValueType(l, 2, out arg0);
			v.physicsScene = arg0;
			setBack(l, v);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l)
	{
		// The full type name is the key Lua scripts use to reach this table.
		getTypeTable(l, "UnityEngine.OverlapSphereCommand");
		addMember(l, ScheduleBatch_s);
		addMember(l,"queryParameters",get_queryParameters,set_queryParameters,true);
		addMember(l,"point",get_point,set_point,true);
		addMember(l,"radius",get_radius,set_radius,true);
		addMember(l,"physicsScene",get_physicsScene,set_physicsScene,true);
		// The metatable links the constructor to OverlapSphereCommand and records System.ValueType
		// as its base.
		createTypeMetatable(l,constructor, typeof(OverlapSphereCommand),typeof(System.ValueType));
	}
}
