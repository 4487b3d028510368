// Stand-in for SLua's runtime objects: LuaState (one Lua 5.3 state), LuaSvr (creates the main state and runs the
// [LuaBinder(n)] bind lists in order), ObjectCache (C# objects held for Lua), LuaVar/LuaFunction/LuaTable (Lua values
// held by C#). Errors of Lua code run from C# (doString, doFile, LuaFunction.call) throw a LuaException with the traceback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace SLua
{
    public enum LuaSvrFlag { LSF_BASIC = 0, LSF_DEBUG = 1, LSF_EXTLIB = 2, LSF_3RDDLL = 4 }

    public class LuaSvr
    {
        public static LuaState mainState;

        /// <summary>
        /// The flag is ignored in this stub, unlike SLua, where it turns on optional libraries and
        /// debugging; the bind lists also run at once on the calling thread.
        /// </summary>
        public void init(Action<int> tick, Action complete, LuaSvrFlag flag = LuaSvrFlag.LSF_BASIC)
        {
            mainState = new LuaState();
            var binders = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !a.FullName.StartsWith("System") && !a.FullName.StartsWith("Microsoft"))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .Select(t => (t, b: t.GetCustomAttribute<LuaBinderAttribute>())).Where(x => x.b != null).OrderBy(x => x.b.order);
            foreach (var (t, _) in binders)
                foreach (var reg in (Action<IntPtr>[])t.GetMethod("GetBindList").Invoke(null, null))
                    reg(mainState.L);
            // tick receives only 100, once, after every bind list has run, whereas SLua reports
            // progress as binding proceeds.
            tick?.Invoke(100);
            complete?.Invoke();
        }

        // runs the main script through the state's loader, then its global `main` if it defines one
        public object start(string main)
        {
            mainState.doFile(main);
            return (mainState["main"] as LuaFunction)?.call();
        }
    }

    public class LuaState : IDisposable
    {
        public delegate byte[] LoaderDelegate(string fn, ref string absoluteFn);
        public IntPtr L, handle;
        public LoaderDelegate loaderDelegate;
        public Action<string> logDelegate = delegate { }, errorDelegate = delegate { }, warnDelegate = delegate { };
        public Action<IntPtr, string> luaErrorDelegate = delegate { };
        internal ObjectCache cache;
        internal int helperRef, defaultMetaRef;
        internal string pendingName;
        internal readonly Dictionary<Type, (int s, int i)> classes = new Dictionary<Type, (int, int)>();
        readonly Dictionary<(Type, long), Delegate> delegates = new Dictionary<(Type, long), Delegate>();
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public LuaState()
        {
            L = handle = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            lock (states) states[L] = this;
            if (LuaDLL.luaL_loadbuffer(L, Encoding.UTF8.GetBytes(LuaObject.HelperChunk), "=slua") != 0 || LuaDLL.lua_pcall(L, 0, 1, 0) != 0)
                throw new LuaException(LuaDLL.lua_tostring(L, -1));
            helperRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            cache = new ObjectCache(L);
            LuaObject.pushHelper(L, "class");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            for (int i = 0; i < 3; i++) LuaDLL.lua_pushnil(L);
            LuaDLL.lua_pushstring(L, "System.Object");
            LuaObject.pushObjectFunctions(L);
            LuaObject.callHelper(L, 9, 1);
            defaultMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        }

        public static LuaState get(IntPtr l)
        {
            lock (states) if (states.TryGetValue(l, out var s)) return s;
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaDLL.lua_tothread(l, -1);
            LuaDLL.lua_pop(l, 1);
            lock (states) return states.TryGetValue(main, out var m) ? m : null;
        }

        // the registered class of t or of its nearest registered base type; else of an interface t implements (SLua's
        // wrapper of an interface is registered under the interface's name and serves its objects, as pushInterface does)
        internal (int s, int i)? classOf(Type t)
        {
            for (var b = t; b != null; b = b.BaseType) if (classes.TryGetValue(b, out var c)) return c;
            foreach (var it in t?.GetInterfaces() ?? Type.EmptyTypes) if (classes.TryGetValue(it, out var c)) return c;
            return null;
        }
        internal int metaOf(Type t) => classOf(t)?.i ?? defaultMetaRef;

        internal Delegate delegateOf(IntPtr l, int p, Type t)
        {
            LuaObject.pushHelper(l, "fid");
            LuaDLL.lua_pushvalue(l, p);
            LuaObject.callHelper(l, 1, 1);
            long id = LuaDLL.lua_tointegerx(l, -1, IntPtr.Zero);
            LuaDLL.lua_pop(l, 1);
            if (!delegates.TryGetValue((t, id), out var d))
                delegates[(t, id)] = d = LuaObject.makeDelegate(t, new LuaFunction(l, p));
            return d;
        }

        internal static Type findType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                foreach (var n in new[] { name, "UnityEngine." + name, "UnityEngine.UI." + name })
                {
                    t = Type.GetType(n) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n)).FirstOrDefault(x => x != null);
                    if (t != null) break;
                }
                return types[name] = t;
            }
        }

        public object doString(string str, string chunkname = "chunk") => doBuffer(Encoding.UTF8.GetBytes(str), chunkname);

        public object doFile(string fn)
        {
            string abs = fn;
            // With no loaderDelegate this throws, where SLua falls back to loading the script from
            // Unity's Resources.
            byte[] bytes = loaderDelegate?.Invoke(fn, ref abs) ?? throw new LuaException("can't find script " + fn);
            return doBuffer(bytes, "@" + abs);
        }

        public object doBuffer(byte[] bytes, string chunkname)
        {
            int top = LuaDLL.lua_gettop(L);
            LuaObject.pushHelper(L, "traceback");
            if (LuaDLL.luaL_loadbuffer(L, bytes, chunkname) != 0 || LuaDLL.lua_pcall(L, 0, 1, top + 1) != 0)
            {
                string err = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_settop(L, top);
                throw new LuaException(err);
            }
            object r = LuaObject.checkVar(L, -1, typeof(object));
            LuaDLL.lua_settop(L, top);
            return r;
        }

        // a global by name ("a.b.c" walks tables)
        public object this[string path]
        {
            get
            {
                LuaObject.pushHelper(L, "get");
                LuaDLL.lua_pushstring(L, path);
                LuaObject.callHelper(L, 1, 1);
                object r = LuaObject.checkVar(L, -1, typeof(object));
                LuaDLL.lua_pop(L, 1);
                return r;
            }
            set
            {
                LuaObject.pushHelper(L, "set");
                LuaDLL.lua_pushstring(L, path);
                LuaObject.pushValue(L, value);
                LuaObject.callHelper(L, 2, 0);
            }
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            LuaDLL.lua_close(L);
            lock (states) states.Remove(L);
            L = handle = IntPtr.Zero;
            if (LuaSvr.mainState == this) LuaSvr.mainState = null;
        }
    }

    // C# objects held for Lua: index -> object here; registry[udCacheRef] is the weak-valued Lua table
    // index -> userdata (a full userdata holding the int index, -1 once destroyed), shared with native pluaX_*.
    public class ObjectCache
    {
        public int udCacheRef;
        readonly List<object> objs = new List<object> { null };
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> indexOf = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<GameObject, GameObjectWrapper> wrappers = new Dictionary<GameObject, GameObjectWrapper>(ReferenceEqualityComparer.Instance);
        int sweepAt = 1;

        const string DLL = "unity_ar";
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] static extern void pluaX_pushobject(IntPtr l, int index, string t, bool gco, int cref, int mtref, int mtindex);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] static extern int pluaX_getcacheud(IntPtr l, int index, int cref);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] static extern int pluaX_destroyobject(IntPtr l, int index, int cref);

        internal ObjectCache(IntPtr l)
        {
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_newtable(l);
            LuaDLL.lua_pushstring(l, "v");
            LuaDLL.lua_setfield(l, -2, "__mode");
            LuaDLL.lua_setmetatable(l, -2);
            udCacheRef = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
        }

        public static ObjectCache get(IntPtr l) => LuaState.get(l).cache;

        internal void push(IntPtr l, object o)
        {
            if (o is GameObject go)
            {
                if (!wrappers.TryGetValue(go, out var w))
                    wrappers[go] = w = new GameObjectWrapper { go = go, transform = go.transform, rectTransform = go.transform as RectTransform, instID = go.GetInstanceID() };
                o = w;
            }
            bool byRef = !o.GetType().IsValueType;
            if (byRef && indexOf.TryGetValue(o, out int index))
            {
                if (pluaX_getcacheud(l, index, udCacheRef) == 1) return;
            }
            else
            {
                index = free.Count > 0 ? free.Pop() : objs.Count;
                if (index == objs.Count) objs.Add(o); else objs[index] = o;
                if (byRef) indexOf[o] = index;
            }
            pluaX_pushobject(l, index, "", true, udCacheRef, LuaState.get(l).metaOf(o is GameObjectWrapper ? typeof(GameObject) : o.GetType()), 0);
        }

        static int udIndex(IntPtr l, int p)
        {
            IntPtr ud = LuaDLL.lua_touserdata(l, p);
            return ud == IntPtr.Zero || LuaDLL.lua_rawlen(l, p) != sizeof(int) ? -1 : Marshal.ReadInt32(ud);
        }

        internal object get(IntPtr l, int p)
        {
            int i = udIndex(l, p);
            return i > 0 && i < objs.Count ? objs[i] : null;
        }

        internal void set(IntPtr l, int p, object v)
        {
            int i = udIndex(l, p);
            if (i > 0 && i < objs.Count && objs[i] != null) objs[i] = v;
        }

        void release(int i)
        {
            object o = objs[i];
            if (o == null) return;
            objs[i] = null;
            free.Push(i);
            indexOf.Remove(o);
            if (o is GameObjectWrapper w && w.go is object) wrappers.Remove(w.go);
        }

        // __gc of the userdata at p: frees its index unless the cache already holds a newer userdata for it
        internal void collect(IntPtr l, int p)
        {
            int i = udIndex(l, p);
            if (i <= 0 || i >= objs.Count) return;
            if (pluaX_getcacheud(l, i, udCacheRef) == 1)
            {
                bool same = LuaDLL.lua_rawequal(l, -1, p) != 0;
                LuaDLL.lua_pop(l, 1);
                if (!same) return;
            }
            release(i);
        }

        // drops o (a GameObject: its wrapper) from the cache; the index it had, or -1
        public int gc(object o)
        {
            if (o is GameObject go && wrappers.TryGetValue(go, out var w)) o = w;
            if (o == null || !indexOf.TryGetValue(o, out int i)) return -1;
            release(i);
            return i;
        }

        static bool dead(object o) => o is UnityEngine.Object uo ? uo == null : o is GameObjectWrapper w && w.go == null;

        // drops the objects whose Unity object is destroyed, and kills their userdata
        public void gc(IntPtr l) => sweep(l, 1, objs.Count);
        public void gcOneStep(IntPtr l)
        {
            if (sweepAt >= objs.Count) sweepAt = 1;
            sweep(l, sweepAt, Math.Min(objs.Count, sweepAt + 100));
            sweepAt += 100;
        }
        void sweep(IntPtr l, int from, int to)
        {
            for (int i = from; i < to; i++)
                if (objs[i] != null && dead(objs[i])) { release(i); pluaX_destroyobject(l, i, udCacheRef); }
        }
    }

    // a Lua value held by C# (a registry reference)
    public class LuaVar : IDisposable
    {
        public LuaState state;
        protected int valueref;
        public LuaVar(IntPtr l, int p)
        {
            state = LuaState.get(l);
            LuaDLL.lua_pushvalue(l, p);
            valueref = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX);
        }
        public void push(IntPtr l) => LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, valueref);
        public void Dispose()
        {
            if (valueref > 0 && state.L != IntPtr.Zero) LuaDLL.luaL_unref(state.L, LuaDLL.LUA_REGISTRYINDEX, valueref);
            valueref = 0;
        }
    }

    public class LuaFunction : LuaVar
    {
        public LuaFunction(IntPtr l, int p) : base(l, p) { }
        public object call(params object[] args) => callAs(typeof(object), args);
        public T cast<T>() where T : class => (T)(object)LuaObject.makeDelegate(typeof(T), this);

        // calls the function with args; its first result as type ret (null for void)
        public object callAs(Type ret, object[] args)
        {
            IntPtr l = state.L;
            int top = LuaDLL.lua_gettop(l);
            LuaObject.pushHelper(l, "traceback");
            push(l);
            foreach (var a in args ?? new object[0]) LuaObject.pushValue(l, a);
            if (LuaDLL.lua_pcall(l, args?.Length ?? 0, 1, top + 1) != 0)
            {
                string err = LuaDLL.lua_tostring(l, -1);
                LuaDLL.lua_settop(l, top);
                throw new LuaException(err);
            }
            object r = ret == typeof(void) ? null
                : LuaDLL.lua_isnil(l, -1) && ret.IsValueType ? Activator.CreateInstance(ret)
                : LuaObject.checkVar(l, -1, ret);
            LuaDLL.lua_settop(l, top);
            return r;
        }
    }

    public class LuaTable : LuaVar
    {
        public LuaTable(IntPtr l, int p) : base(l, p) { }
        /// <summary>
        /// Read-only here, where SLua's LuaTable indexers also assign.
        /// </summary>
        public object this[int key] => get(key);
        public int length() { push(state.L); int n = LuaDLL.lua_rawlen(state.L, -1); LuaDLL.lua_pop(state.L, 1); return n; }
        object get(object key)
        {
            IntPtr l = state.L;
            push(l);
            LuaObject.pushValue(l, key);
            LuaDLL.lua_rawget(l, -2);
            object r = LuaObject.checkVar(l, -1, typeof(object));
            LuaDLL.lua_pop(l, 2);
            return r;
        }
    }
}
