/*
 * Exposes a BlendLightmap component to Lua: reg builds the BlendLightmap type table, adds three
 * methods and five read-write instance fields, then creates the metatable with MonoBehaviour as
 * the parent type. Every callback follows one pattern: the component comes from stack slot 1
 * through checkSelf and arguments from slot 2 upward. A true is pushed first to mark success, and
 * any exception goes to error instead of escaping into native Lua code. The returned int is the
 * number of values left for Lua.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_BlendLightmap : LuaObject {
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int SetLightmap0(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Texture2D a2;
			checkType<UnityEngine.Texture2D>(l,3,out a2);
			self.SetLightmap0(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int SetLightmap1(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.Texture2D a2;
			checkType<UnityEngine.Texture2D>(l,3,out a2);
			self.SetLightmap1(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int SetLightmapBlend(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetLightmapBlend(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_blend(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.blend);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_blend(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.blend=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_lightmap0Name(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lightmap0Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_lightmap0Name(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.lightmap0Name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_lightmap1Name(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lightmap1Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_lightmap1Name(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.lightmap1Name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_lightmap0(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lightmap0);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_lightmap0(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			UnityEngine.Texture2D v;
			checkType<UnityEngine.Texture2D>(l,2,out v);
			self.lightmap0=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int get_lightmap1(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lightmap1);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		[UnityEngine.Scripting.Preserve]
	static public int set_lightmap1(IntPtr l) {
		try {
			BlendLightmap self=(BlendLightmap)checkSelf(l);
			UnityEngine.Texture2D v;
			checkType<UnityEngine.Texture2D>(l,2,out v);
			self.lightmap1=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
		[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill.
		// createTypeMetatable then finishes it, naming BlendLightmap as the C# type and
		// MonoBehaviour as its parent.
		getTypeTable(l,"BlendLightmap");
		addMember(l,SetLightmap0);
		addMember(l,SetLightmap1);
		addMember(l,SetLightmapBlend);
		// The trailing true marks these as instance fields, which matches the getters and setters
		// that fetch self.
		addMember(l,"blend",get_blend,set_blend,true);
		addMember(l,"lightmap0Name",get_lightmap0Name,set_lightmap0Name,true);
		addMember(l,"lightmap1Name",get_lightmap1Name,set_lightmap1Name,true);
		addMember(l,"lightmap0",get_lightmap0,set_lightmap0,true);
		addMember(l,"lightmap1",get_lightmap1,set_lightmap1,true);
		createTypeMetatable(l,null, typeof(BlendLightmap),typeof(UnityEngine.MonoBehaviour));
	}
}
