// Stand-in for SLua's LuaDLL: Lua 5.3 C API by P/Invoke into the native stand-in "unity_ar" (stubs/native), the Lua
// macros written in C#, and the attributes and delegate types that SLua declares.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SLua
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr l);

    public enum LuaTypes { LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING, LUA_TTABLE, LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type t) { } }
    public class CustomLuaClassAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute { public int order; public LuaBinderAttribute(int order) { this.order = order; } }

    public class LuaException : Exception { public LuaException(string msg) : base(msg) { } }

    public static unsafe class LuaDLL
    {
        const string DLL = "unity_ar";
        public const int LUA_MULTRET = -1;
        public const int LUA_REGISTRYINDEX = -1001000; // Lua 5.3: -LUAI_MAXSTACK - 1000
        public const int LUA_RIDX_MAINTHREAD = 1;
        public static int lua_upvalueindex(int i) => LUA_REGISTRYINDEX - i;

        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr l);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_close(IntPtr l);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr l);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_absindex(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr l, int idx, int n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_typename(IntPtr l, int tp);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tolstring(IntPtr l, int idx, out IntPtr len);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawlen")] static extern UIntPtr lua_rawlen_(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawequal(IntPtr l, int a, int b);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr l);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr l, double n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr l, long n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushlstring")] static extern IntPtr lua_pushlstring_(IntPtr l, byte[] s, UIntPtr len);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr l, IntPtr fn, int n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr l, int b);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getglobal(IntPtr l, string name);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettable(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getfield(IntPtr l, int idx, string k);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawget(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawgeti(IntPtr l, int idx, long n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr l, int narr, int nrec);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_setglobal(IntPtr l, string name);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_setfield(IntPtr l, int idx, string k);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr l, int idx, long n);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr l, int idx);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr l, int t);
        [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr l, int t, int r);

        // macros
        public static void lua_pop(IntPtr l, int n) => lua_settop(l, -n - 1);
        public static void lua_newtable(IntPtr l) => lua_createtable(l, 0, 0);
        public static void lua_insert(IntPtr l, int idx) => lua_rotate(l, idx, 1);
        public static void lua_remove(IntPtr l, int idx) { lua_rotate(l, idx, -1); lua_pop(l, 1); }
        public static bool lua_isnil(IntPtr l, int idx) => lua_type(l, idx) == (int)LuaTypes.LUA_TNIL;
        public static bool lua_istable(IntPtr l, int idx) => lua_type(l, idx) == (int)LuaTypes.LUA_TTABLE;
        public static double lua_tonumber(IntPtr l, int idx) => lua_tonumberx(l, idx, IntPtr.Zero);
        /// <summary>
        /// Truncates Lua's 64-bit integer to int, unlike the Lua C macro, which returns the full
        /// lua_Integer; values outside int range wrap on the cast.
        /// </summary>
        public static int lua_tointeger(IntPtr l, int idx) => (int)lua_tointegerx(l, idx, IntPtr.Zero);
        public static bool lua_toboolean(IntPtr l, int idx) => lua_toboolean_(l, idx) != 0;
        /// <summary>
        /// The native size_t length is cast to int here, where the C API returns size_t.
        /// </summary>
        public static int lua_rawlen(IntPtr l, int idx) => (int)lua_rawlen_(l, idx);
        public static void lua_pushboolean(IntPtr l, bool b) => lua_pushboolean_(l, b ? 1 : 0);
        public static void lua_pushstring(IntPtr l, string s) { if (s == null) lua_pushnil(l); else lua_pushlstring(l, Encoding.UTF8.GetBytes(s)); }
        public static void lua_pushlstring(IntPtr l, byte[] s, int len) => lua_pushlstring_(l, s, (UIntPtr)len);
        public static void lua_pushlstring(IntPtr l, byte[] s) => lua_pushlstring_(l, s, (UIntPtr)s.Length);
        public static int lua_pcall(IntPtr l, int nargs, int nresults, int errfunc) => lua_pcallk(l, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero);
        public static string lua_typenamestr(IntPtr l, int idx) => Marshal.PtrToStringAnsi(lua_typename(l, lua_type(l, idx)));

        public static byte[] lua_tobytes(IntPtr l, int idx)
        {
            if (lua_type(l, idx) != (int)LuaTypes.LUA_TSTRING && lua_type(l, idx) != (int)LuaTypes.LUA_TNUMBER) return null;
            IntPtr p = lua_tolstring(l, idx, out IntPtr len);
            var b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }
        public static string lua_tostring(IntPtr l, int idx) { var b = lua_tobytes(l, idx); return b == null ? null : Encoding.UTF8.GetString(b); }

        public static int luaL_loadbuffer(IntPtr l, byte[] buff, string name) => luaL_loadbufferx(l, buff, (UIntPtr)buff.Length, name, null);
        public static int luaL_dostring(IntPtr l, string chunk)
        {
            int r = luaL_loadbuffer(l, Encoding.UTF8.GetBytes(chunk), chunk);
            return r != 0 ? r : lua_pcall(l, 0, LUA_MULTRET, 0);
        }

        // Lua's luaL_check* raise a Lua error (a longjmp that must not cross C# frames): here they throw, and the
        // wrapper's catch turns the exception into SLua's (false, message) answer.
        public static int luaL_checkinteger(IntPtr l, int idx)
        {
            // Only a value of number type passes, so a numeric string such as "10" is rejected
            // here, while Lua 5.3's luaL_checkinteger converts it.
            if (lua_type(l, idx) != (int)LuaTypes.LUA_TNUMBER) throw new LuaException($"bad argument #{idx} (number expected, got {lua_typenamestr(l, idx)})");
            // A float is truncated toward zero here, so 1.5 gives 1; Lua 5.3 raises "number has no
            // integer representation" for it instead.
            return lua_isinteger(l, idx) != 0 ? (int)lua_tointegerx(l, idx, IntPtr.Zero) : (int)lua_tonumber(l, idx);
        }
        public static void luaL_checktype(IntPtr l, int idx, LuaTypes t)
        {
            // The message names the enum member, e.g. LUA_TTABLE, where Lua's luaL_checktype names
            // the type ("table") and the called function.
            if (lua_type(l, idx) != (int)t) throw new LuaException($"bad argument #{idx} ({t} expected, got {lua_typenamestr(l, idx)})");
        }

        // C# functions cross into Lua as one native entry (Dispatch) whose upvalue 1 is the function's id here; the
        // delegates stay referenced in `funcs` for the life of the process, so none is collected while Lua holds it.
        static readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> funcIds = new Dictionary<LuaCSFunction, int>();

        // Pushes a C# function as a C closure. `protocol` true: the function follows SLua's contract itself (pushes true
        // then results, or false and a message); false: a plain C function, whose results get a leading true here.
        // Either way an exception becomes (false, message); LuaObject wraps the closure so Lua callers see results or an error.
        internal static void pushcsclosure(IntPtr l, LuaCSFunction f, bool protocol)
        {
            int id;
            lock (funcs)
                if (!funcIds.TryGetValue(f, out id)) { id = funcs.Count; funcs.Add(f); funcIds[f] = id; }
            lua_pushinteger(l, id);
            lua_pushboolean(l, protocol);
            lua_pushcclosure(l, (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&Dispatch, 2);
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr l)
        {
            try
            {
                LuaCSFunction f;
                lock (funcs) f = funcs[(int)lua_tointegerx(l, lua_upvalueindex(1), IntPtr.Zero)];
                int n = f(l);
                if (lua_toboolean(l, lua_upvalueindex(2))) return n;
                lua_pushboolean(l, true);
                lua_insert(l, -n - 1);
                return n + 1;
            }
            catch (Exception e)
            {
                lua_settop(l, 0);
                lua_pushboolean(l, false);
                lua_pushstring(l, e.Message);
                return 2;
            }
        }

        public static void lua_pushcfunction(IntPtr l, LuaCSFunction f) => LuaObject.pushFunction(l, f, false);
    }
}
