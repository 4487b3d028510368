/*
 * Exposes daldarel.A2BaTiEffect to Lua scripts through SLua. Each static wrapper reads the target
 * object and its arguments off the Lua stack, forwards them to the real member and pushes results
 * back. Method wrappers cover Init, SetColor, ShowBaTi, Reset and SetProperty, and paired
 * get_/set_ wrappers cover seven fields. reg fills the type table with these delegates and links
 * the metatable to the A2MaterialEffect binding, so base-class members resolve too. Every wrapper
 * catches exceptions and turns them into a Lua error instead of letting them cross into native
 * code.
 */
using System;
using SLua;
using UnityEngine;
/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class, because its members are
/// reached only through the delegates registered in reg.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_daldarel_A2BaTiEffect : LuaObject
{
	/// <summary>
	/// The callback attribute marks this static method as one that native Lua code calls. The
	/// int(IntPtr) signature must stay as it is to match LuaCSFunction.
	/// </summary>
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Init(IntPtr l)
	{
		// Stack slot 1 holds the object, from Lua's colon-call syntax, so arguments start at slot
		// 2. For example, obj:Init("k", 1, 0.5, 0.2) puts "k" in slot 2 and the three numbers in
		// slots 3 to 5.
		try
		{
			// The cast throws if slot 1 holds an object of another type, and the catch below
			// reports that as a Lua error.
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Single a2;
			checkType(l, 3, out a2);
			System.Single a3;
			checkType(l, 4, out a3);
			System.Single a4;
			checkType(l, 5, out a4);
			// The call runs only after all four reads succeed, so a bad argument stops the wrapper
			// before the effect is touched.
			self.Init(a1, a2, a3, a4);
			// The pushed true is a success flag placed before any real result. Returning 1 counts
			// only that flag.
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			// error turns the exception into a Lua error and returns the number of values it left
			// on the stack.
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetColor(IntPtr l)
	{
		try
		{
			// Argument order is fixed by slot: a boolean in slot 2, a string in slot 3, then four
			// numbers in slots 4 to 7.
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.Boolean a1;
			checkType(l, 2, out a1);
			System.String a2;
			checkType(l, 3, out a2);
			System.Single a3;
			checkType(l, 4, out a3);
			System.Single a4;
			checkType(l, 5, out a4);
			System.Single a5;
			checkType(l, 6, out a5);
			System.Single a6;
			checkType(l, 7, out a6);
			self.SetColor(a1, a2, a3, a4, a5, a6);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ShowBaTi(IntPtr l)
	{
		try
		{
			// Only the object in slot 1 is read, so any further Lua arguments are not looked at.
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			self.ShowBaTi();
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Reset(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			self.Reset();
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetProperty(IntPtr l)
	{
		try
		{
			// Both arguments must be MaterialPropertyBlock objects, read from slots 2 and 3 in
			// that order before SetProperty runs.
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			UnityEngine.MaterialPropertyBlock a1;
			checkType<UnityEngine.MaterialPropertyBlock>(l, 2, out a1);
			UnityEngine.MaterialPropertyBlock a2;
			checkType<UnityEngine.MaterialPropertyBlock>(l, 3, out a2);
			self.SetProperty(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_key(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			// A getter pushes the success flag first and the field value second, so it returns 2
			// instead of 1.
			pushValue(l, true);
			pushValue(l, self.key);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_key(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.String v;
			// A setter takes the new value from slot 2, because slot 1 is the object, and returns
			// only the flag.
			checkType(l, 2, out v);
			self.key = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_targetValue(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.targetValue);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_targetValue(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.targetValue = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_needTime(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.needTime);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_needTime(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.needTime = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_recoverTime(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.recoverTime);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_recoverTime(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.recoverTime = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_changeColor(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.changeColor);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_changeColor(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.changeColor = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_colorKey(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.colorKey);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_colorKey(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.colorKey = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_targetColor(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.targetColor);
			return 2;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[SLua.MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_targetColor(IntPtr l)
	{
		try
		{
			daldarel.A2BaTiEffect self = (daldarel.A2BaTiEffect)LuaObject.checkSelf(l);
			UnityEngine.Color v;
			// A UnityEngine.Color is read from slot 2. Because Color is a struct, the field
			// receives its own copy of it.
			checkType(l, 2, out v);
			self.targetColor = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return LuaObject.error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the table under the full type name. Every addMember that follows adds
		// to that table, so this call must come first.
		getTypeTable(l, "daldarel.A2BaTiEffect");
		// These five wrappers are registered as methods that scripts call on an instance.
		addMember(l, new LuaCSFunction(Init));
		addMember(l, new LuaCSFunction(SetColor));
		addMember(l, new LuaCSFunction(ShowBaTi));
		addMember(l, new LuaCSFunction(Reset));
		addMember(l, new LuaCSFunction(SetProperty));
		// Each property pairs a getter and a setter delegate under the field name given as a
		// string. Lua uses that string, not the wrapper's name.
		addMember(l, "key", new LuaCSFunction(get_key), new LuaCSFunction(set_key), true);
		addMember(l, "targetValue", new LuaCSFunction(get_targetValue), new LuaCSFunction(set_targetValue), true);
		addMember(l, "needTime", new LuaCSFunction(get_needTime), new LuaCSFunction(set_needTime), true);
		addMember(l, "recoverTime", new LuaCSFunction(get_recoverTime), new LuaCSFunction(set_recoverTime), true);
		addMember(l, "changeColor", new LuaCSFunction(get_changeColor), new LuaCSFunction(set_changeColor), true);
		addMember(l, "colorKey", new LuaCSFunction(get_colorKey), new LuaCSFunction(set_colorKey), true);
		addMember(l, "targetColor", new LuaCSFunction(get_targetColor), new LuaCSFunction(set_targetColor), true);
		// createTypeMetatable closes the table. Naming A2MaterialEffect as the base type lets
		// lookups that miss here continue into that type's binding.
		createTypeMetatable(l, null, typeof(daldarel.A2BaTiEffect), typeof(daldarel.A2MaterialEffect));
	}
}
