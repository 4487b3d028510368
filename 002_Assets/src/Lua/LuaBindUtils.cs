using System;
using UnityEngine;
using daldarel;
using UnityEngine.UI;
using LuaString = System.String;

namespace SLua
{
    public static class LuaBindUtils
    {
        public static void DestroyGameObjectWrapper(IntPtr l, GameObjectWrapper gw)
        {
            var objCache = ObjectCache.get(l);
            int hashcode = objCache.gc(gw);
            GameObject go = gw.go;
            if (go != null)
            {
                var uel = go.GetComponent<UnityEventListener>();
                if (uel != null && uel.limitRoot)
                {
                    LuaUtil.LogLuaError(l, "ERROR Destroy " + go.name);
                }
                go.transform.SetParent(null);
                UnityEngine.Object.Destroy(go);
            }
            if (hashcode > 0)
            {
                LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
            }
        }

        public static GameObject ReleaseGameObjectWrapper(IntPtr l, GameObjectWrapper gw)
        {
            var objCache = ObjectCache.get(l);
            int hashcode = objCache.gc(gw);
            GameObject go = gw.go;
            if (hashcode > 0)
            {
                LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
            }
            return go;
        }

        public static void DestroyUnityObject(IntPtr l, UnityEngine.Object o)
        {
            if (o != null)
            {
                var objCache = ObjectCache.get(l);
                int hashcode = objCache.gc(o);
                if (hashcode > 0)
                {
                    LuaUtil.pluaX_destroyobject(l, hashcode, objCache.udCacheRef);
                }
            }
        }

        public static void DestroyObj(IntPtr l, object o)
        {
            GameObjectWrapper gw = o as GameObjectWrapper;
            if (gw != null)
            {
                DestroyGameObjectWrapper(l, gw);
                return;
            }

            UnityEngine.Object uo = o as UnityEngine.Object;
            if (uo)
            {
                DestroyUnityObject(l, uo);
            }
        }

        public static void RegGlobalFunc(IntPtr l)
        {
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.IsAlive));
            LuaDLL.lua_setglobal(l, "IsAlive");
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.Instantiate_s));
            LuaDLL.lua_setglobal(l, "Instantiate");
            LuaObject.pushValue(l, new LuaCSFunction(Lua_UnityEngine_Object.Destroy_s));
            LuaDLL.lua_setglobal(l, "Destroy");
        }
    }//class

    [LuaBinderAttribute(3)]
	public class BindCustom
    {
        static public System.Action<IntPtr>[] GetBindList()
        {
            System.Action<IntPtr>[] actionList = new System.Action<IntPtr>[] {
                Lua_System_Collections_Generic_List_1_int.reg,
                Lua_System_String.reg,
            };
            return actionList;
        }
    }
}
