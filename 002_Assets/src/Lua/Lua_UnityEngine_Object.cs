/*
 * Lua entry points that check liveness, clone and destroy Unity objects. Each returns a success
 * flag first: true followed by any results, or false plus a message when no Instantiate overload
 * fits. Exceptions go through error. GameObjects reach Lua as GameObjectWrapper, so IsAlive and
 * Destroy unwrap gw.go before testing or destroying it. checkParent accepts either a GameObject or
 * a Transform as a parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

// UnityEngine.Object 的定制导出: LuaBindUtils.RegGlobalFunc 把这三个函数注册成全局的 IsAlive / Instantiate / Destroy
// GameObject 在 Lua 里是 GameObjectWrapper
[Preserve]
public class Lua_UnityEngine_Object : LuaObject {
	// Lua 对象是否还活着: userdata 仍在对象缓存里, 且它的 C# 对象 (GameObject 或其它 Unity 对象) 没被销毁
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int IsAlive(IntPtr l) {
		try {
			var objCache = ObjectCache.get(l);
			// The object-cache test runs first, and checkObj fetches slot 1 only when the userdata
			// is still cached.
			bool alive = LuaUtil.pluaX_is_obj_alive(l, 1, objCache.udCacheRef) != 0;
			if(alive) {
				object o = checkObj(l,1);
				GameObjectWrapper gw = o as GameObjectWrapper;
				UnityEngine.Object uo = o as UnityEngine.Object;
				// Unity's overloaded != makes a destroyed object compare equal to null, so a
				// wrapper whose GameObject was destroyed reads as not alive.
				if(gw != null) alive = gw.go != null;
				else if(uo is object) alive = uo != null;
				else alive = o != null;
			}
			pushValue(l,true);
			pushValue(l,alive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	// Instantiate(original [, parent [, worldPositionStays]]) / Instantiate(original, position, rotation [, parent])
	// original: GameObject 或其它 Unity 对象; parent: GameObject 或 Transform
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Instantiate_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			UnityEngine.Object a1;
			if(matchType(l,1,typeof(UnityEngine.GameObject))) {
				UnityEngine.GameObject go;
				checkType(l,1,out go);
				a1=go;
			}
			else {
				checkType(l,1,out a1);
			}
			// Unity's null comparison also catches a destroyed original, so such an original is
			// rejected here with a message.
			if(a1 == null) return error(l,"Instantiate: the original object is null or destroyed");
			UnityEngine.Object ret;
			// The overload is chosen by argument count and types. One argument clones; two adds a
			// parent; three with a bool in slot 3 adds worldPositionStays; and 3 or 4 arguments
			// with a Vector3 and a Quaternion give position, rotation and an optional parent. Any
			// other shape returns false.
			if(argc==1) {
				ret=UnityEngine.Object.Instantiate(a1);
			}
			else if(argc==2) {
				UnityEngine.Transform a2=checkParent(l,2);
				// A nil or destroyed parent falls back to an unparented clone.
				ret=a2 != null ? UnityEngine.Object.Instantiate(a1,a2) : UnityEngine.Object.Instantiate(a1);
			}
			else if(argc==3 && matchType(l,3,typeof(bool))) {
				UnityEngine.Transform a2=checkParent(l,2);
				System.Boolean a3;
				checkType(l,3,out a3);
				ret=UnityEngine.Object.Instantiate(a1,a2,a3);
			}
			else if(matchType(l,2,typeof(UnityEngine.Vector3)) && matchType(l,3,typeof(UnityEngine.Quaternion)) && argc<=4) {
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				UnityEngine.Quaternion a3;
				checkType(l,3,out a3);
				UnityEngine.Transform a4=argc==4 ? checkParent(l,4) : null;
				ret=UnityEngine.Object.Instantiate(a1,a2,a3,a4);
			}
			else {
				pushValue(l,false);
				LuaDLL.lua_pushstring(l,"No matched override function Instantiate to call");
				return 2;
			}
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	// Destroy(obj [, t]): GameObjectWrapper 走 LuaBindUtils.DestroyObj (销毁 GameObject 并让 userdata 失效);
	// 其它 Unity 对象销毁后从对象缓存里去掉; 有延时 t 时只按时销毁, 缓存由 ObjectCache 的 gc 清理
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Destroy_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			object o = checkObj(l,1);
			GameObjectWrapper gw = o as GameObjectWrapper;
			// A wrapper is unwrapped to its GameObject, so the delayed branch destroys the
			// GameObject itself. A null or destroyed target fails the uo != null checks and is
			// skipped.
			UnityEngine.Object uo = gw != null ? gw.go : o as UnityEngine.Object;
			if(argc>=2) {
				System.Single a2;
				checkType(l,2,out a2);
				if(uo != null) UnityEngine.Object.Destroy(uo,a2);
			}
			else if(gw != null) {
				LuaBindUtils.DestroyObj(l,gw);
			}
			else if(uo != null) {
				UnityEngine.Object.Destroy(uo);
				LuaBindUtils.DestroyObj(l,uo);
			}
			// Only the flag is returned, even when nothing was destroyed.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Resolves a parent slot to a Transform. A GameObject gives its transform, or null if it is
	/// null or destroyed.
	/// </summary>
	static UnityEngine.Transform checkParent(IntPtr l, int p) {
		if(matchType(l,p,typeof(UnityEngine.GameObject))) {
			UnityEngine.GameObject go;
			checkType(l,p,out go);
			return go != null ? go.transform : null;
		}
		UnityEngine.Transform t;
		checkType(l,p,out t);
		return t;
	}
}
