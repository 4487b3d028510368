/*
 * Exposes ConsoleSvr to Lua through SLua. Its three static functions take no arguments and forward
 * straight to the class. The one property, showUnityDebugConsole, belongs to an instance and is
 * read from the object in slot 1. Each wrapper pushes true as a success flag before any result,
 * and turns exceptions into Lua errors.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using daldarel;
[Preserve]
public class Lua_daldarel_ConsoleSvr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReadConsoleString_s(IntPtr l) {
		try {
			// The returned string is pushed after the success flag, giving two return values.
			System.String v=daldarel.ConsoleSvr.ReadConsoleString();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsOpen_s(IntPtr l) {
		try {
			System.Boolean v=daldarel.ConsoleSvr.IsOpen();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int StartConsole_s(IntPtr l) {
		try {
			daldarel.ConsoleSvr.StartConsole();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_showUnityDebugConsole(IntPtr l) {
		try {
			// Unlike the static functions above, this property needs a ConsoleSvr object in slot
			// 1, or the cast throws and a Lua error is raised.
			daldarel.ConsoleSvr self=(daldarel.ConsoleSvr)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.showUnityDebugConsole);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_showUnityDebugConsole(IntPtr l) {
		try {
			daldarel.ConsoleSvr self=(daldarel.ConsoleSvr)checkSelf(l);
			System.Boolean v;
			// The new value comes from slot 2, right after the object.
			checkType(l,2,out v);
			self.showUnityDebugConsole=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.ConsoleSvr");
		addMember(l,ReadConsoleString_s);
		addMember(l,IsOpen_s);
		addMember(l,StartConsole_s);
		// The true flag makes this a per-object property, which matches the checkSelf calls in its
		// getter and setter.
		addMember(l,"showUnityDebugConsole",get_showUnityDebugConsole,set_showUnityDebugConsole,true);
		// MonoBehaviour is given as the parent, so inherited members resolve through the base
		// type's table.
		createTypeMetatable(l,null, typeof(daldarel.ConsoleSvr),typeof(UnityEngine.MonoBehaviour));
	}
}
