// Stand-in for SLua's LuaObject: the base of the generated wrappers (Lua_*.cs) with the check*/push* conversions and
// the class registration (getTypeTable/addMember/createTypeMetatable) they call.
// SLua's wrapper contract: a wrapper pushes `true` then its results, or error(l,e) pushes `false` and the message; every
// C# function reaches Lua wrapped in a small Lua closure (helper `wrap` below) that strips the first `true` or raises the
// message as a Lua error, so Lua callers get the results or an error (pcall gives false and the message).
// Values: nil/bool/numbers/strings as Lua values, enums as integers, byte[] as Lua strings, arrays as Lua tables,
// Vector2/3/4, Quaternion and Color as tables with their fields ({x=,y=,z=} / {r=,g=,b=,a=}), LuaFunction/LuaTable as
// the Lua values they hold, C# functions as Lua functions, every other object (other structs boxed) as a userdata of
// the ObjectCache; a GameObject crosses as the game's GameObjectWrapper. Delegates: a Lua function (or {"+=", f} /
// {"-=", f} for checkDelegate's op 1/2) becomes a C# delegate, one per function and delegate type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

namespace SLua
{
    public class LuaObject
    {
        internal const string HelperChunk = @"
local PropMT, H = {}, {}
local function check(ok, ...)
  if ok then return ... end
  error((...), 2)
end
function H.wrap(f) return function(...) return check(f(...)) end end
function H.prop(get, set) return setmetatable({get = get, set = set}, PropMT) end
local function isprop(v) return type(v) == 'table' and getmetatable(v) == PropMT end
function H.path(name)
  local t = _G
  for part in name:gmatch('[^%.]+') do
    local n = rawget(t, part)
    if n == nil then n = {}; rawset(t, part, n) end
    t = n
  end
  return t
end
local function index(find, name)
  return function(t, k)
    local v = find(k)
    if isprop(v) then
      if v.get == nil then error(name .. '.' .. tostring(k) .. ' can not be read', 2) end
      return v.get(t)
    end
    return v
  end
end
local function newindex(find, name)
  return function(t, k, val)
    local v = find(k)
    if isprop(v) and v.set then return v.set(t, val) end
    error(name .. '.' .. tostring(k) .. ' can not be set', 2)
  end
end
-- S: the class table (static members, global path), I: instance members, becomes the objects' metatable
function H.class(S, I, PS, PI, ctor, name, gc, tostr, call)
  local sprops, members = {}, {}
  for k, v in pairs(S) do if isprop(v) then sprops[k] = v end end
  for k in pairs(sprops) do rawset(S, k, nil) end
  for k, v in pairs(I) do members[k] = v end
  for k in pairs(members) do I[k] = nil end
  local pif, psf = PI and PI.__find, PS and (getmetatable(PS) or {}).__find
  local function ifind(k) local v = members[k]; if v == nil and pif then return pif(k) end return v end
  local function sfind(k)
    local v = sprops[k]; if v == nil then v = rawget(S, k) end
    if v == nil and psf then return psf(k) end
    return v
  end
  I.__find, I.__typename, I.__index, I.__newindex = ifind, name, index(ifind, name), newindex(ifind, name)
  I.__gc, I.__tostring, I.__call = gc, tostr, call
  local eq = ifind('op_Equality') or sfind('op_Equality')
  if type(eq) == 'function' then I.__eq = function(a, b) return eq(a, b) end end
  setmetatable(S, {__find = sfind, __index = index(sfind, name), __newindex = newindex(sfind, name), __call = ctor})
  return I
end
local fids, nid = setmetatable({}, {__mode = 'k'}), 0
function H.fid(f) local id = fids[f]; if not id then nid = nid + 1; id = nid; fids[f] = id end return id end
function H.get(name)
  local t = _G
  for part in name:gmatch('[^%.]+') do
    if type(t) ~= 'table' and type(t) ~= 'userdata' then return nil end
    t = t[part]
  end
  return t
end
function H.set(name, v)
  local parent, key = name:match('^(.*)%.([^%.]+)$')
  if parent then H.get(parent)[key] = v else _G[name] = v end
end
H.traceback = debug.traceback
return H";

        // ---- helpers of the running state ----
        internal static void pushHelper(IntPtr l, string name)
        {
            LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, LuaState.get(l).helperRef);
            LuaDLL.lua_getfield(l, -1, name);
            LuaDLL.lua_remove(l, -2);
        }
        internal static void callHelper(IntPtr l, int nargs, int nres)
        {
            if (LuaDLL.lua_pcall(l, nargs, nres, 0) != 0)
            {
                string msg = LuaDLL.lua_tostring(l, -1);
                LuaDLL.lua_pop(l, 1);
                throw new LuaException(msg);
            }
        }
        // pushes a C# function, wrapped by the helper `wrap` (SLua's contract, see the top of the file)
        internal static void pushFunction(IntPtr l, LuaCSFunction f, bool protocol)
        {
            pushHelper(l, "wrap");
            LuaDLL.pushcsclosure(l, f, protocol);
            callHelper(l, 1, 1);
        }

        // ---- the wrapper contract ----
        public static string GetMethodName(System.Reflection.MethodBase m) => m.DeclaringType.Name + "." + m.Name;
        public static int ok(IntPtr l) { LuaDLL.lua_pushboolean(l, true); return 1; }
        public static int ok(IntPtr l, int n) { LuaDLL.lua_pushboolean(l, true); LuaDLL.lua_insert(l, -n - 1); return n + 1; }
        public static int error(IntPtr l, Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            return error(l, e.Message);
        }
        public static int error(IntPtr l, string err)
        {
            LuaDLL.lua_pushboolean(l, false);
            LuaDLL.lua_pushstring(l, err);
            return 2;
        }

        // ---- class registration: getTypeTable leaves [S (class table at its global path), I (instance members)] ----
        public static void getTypeTable(IntPtr l, string name)
        {
            getEnumTable(l, name);
            LuaDLL.lua_pushnil(l);
            LuaDLL.lua_setmetatable(l, -2); // registered again: starts over
            LuaDLL.lua_newtable(l);
            LuaState.get(l).pendingName = name;
        }
        public static void getEnumTable(IntPtr l, string name)
        {
            pushHelper(l, "path");
            LuaDLL.lua_pushstring(l, name);
            callHelper(l, 1, 1);
        }
        public static void checkMethodValid(LuaCSFunction f)
        {
            if (f == null) throw new ArgumentNullException(nameof(f), "method is null");
        }
        static string memberName(LuaCSFunction f) { string n = f.Method.Name; return n.EndsWith("_s") ? n.Substring(0, n.Length - 2) : n; }
        public static void addMember(IntPtr l, LuaCSFunction func) => addMember(l, func, !func.Method.Name.EndsWith("_s"));
        public static void addMember(IntPtr l, LuaCSFunction func, bool instance)
        {
            checkMethodValid(func);
            pushValue(l, func);
            LuaDLL.lua_setfield(l, instance ? -2 : -3, memberName(func));
        }
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            pushHelper(l, "prop");
            pushValue(l, get);
            pushValue(l, set);
            callHelper(l, 2, 1);
            LuaDLL.lua_setfield(l, instance ? -2 : -3, name);
        }
        public static void addMember(IntPtr l, int v, string name)
        {
            LuaDLL.lua_pushinteger(l, v);
            LuaDLL.lua_setfield(l, -2, name);
        }
        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type t) => createTypeMetatable(l, ctor, t, null);
        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type t, Type parent)
        {
            var st = LuaState.get(l);
            int s = LuaDLL.lua_absindex(l, -2), i = LuaDLL.lua_absindex(l, -1);
            LuaDLL.lua_pushstring(l, "__type");
            pushObject(l, t);
            LuaDLL.lua_rawset(l, s);
            pushHelper(l, "class");
            LuaDLL.lua_pushvalue(l, s);
            LuaDLL.lua_pushvalue(l, i);
            var p = parent == null ? null : st.classOf(parent);
            if (p == null) { LuaDLL.lua_pushnil(l); LuaDLL.lua_pushnil(l); }
            else { LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, p.Value.s); LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, p.Value.i); }
            pushValue(l, ctor);
            LuaDLL.lua_pushstring(l, st.pendingName ?? t.FullName);
            pushObjectFunctions(l);
            callHelper(l, 9, 1);
            LuaDLL.lua_pop(l, 1);
            int iref = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX); // pops I
            int sref = LuaDLL.luaL_ref(l, LuaDLL.LUA_REGISTRYINDEX); // pops S
            st.classes[t] = (sref, iref);
        }
        // __gc, __tostring and __call of every object metatable (__gc unwrapped: an error in a finalizer must not be raised)
        internal static void pushObjectFunctions(IntPtr l)
        {
            LuaDLL.pushcsclosure(l, objectGC, true);
            pushValue(l, new LuaCSFunction(objectToString));
            pushValue(l, new LuaCSFunction(objectCall));
        }
        static int objectGC(IntPtr l) { LuaState.get(l)?.cache.collect(l, 1); return 0; }
        static int objectToString(IntPtr l) { pushValue(l, checkObj(l, 1)?.ToString() ?? "null"); return ok(l, 1); }
        static int objectCall(IntPtr l)
        {
            try
            {
                if (!(checkObj(l, 1) is Delegate d)) throw new LuaException("attempt to call a C# object");
                var invoke = d.GetType().GetMethod("Invoke");
                var ps = invoke.GetParameters();
                var args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++) args[i] = checkVar(l, i + 2, ps[i].ParameterType);
                object r = d.DynamicInvoke(args);
                if (invoke.ReturnType == typeof(void)) return ok(l);
                pushValue(l, r);
                return ok(l, 1);
            }
            catch (Exception e) { return error(l, e); }
        }

        // ---- push ----
        static readonly Dictionary<Type, FieldInfo[]> tableTypes = new[] { typeof(Vector2), typeof(Vector3), typeof(Vector4), typeof(Quaternion), typeof(Color) }
            .ToDictionary(t => t, t => t.GetFields(BindingFlags.Public | BindingFlags.Instance));

        public static void pushValue(IntPtr l, LuaCSFunction f) { if (f == null) LuaDLL.lua_pushnil(l); else pushFunction(l, f, true); }
        public static void pushValue<T>(IntPtr l, T o) => pushValue(l, (object)o);
        // a list of a bound class (ListInt) stays the object; any other list goes as a table
        public static void pushValue<T>(IntPtr l, List<T> list) { if (list != null && LuaState.get(l).classes.ContainsKey(list.GetType())) pushObject(l, list); else pushValue(l, (object)list?.ToArray()); }
        public static void pushValue(IntPtr l, object o)
        {
            switch (o)
            {
                case null: LuaDLL.lua_pushnil(l); break;
                case string s: LuaDLL.lua_pushstring(l, s); break;
                case bool b: LuaDLL.lua_pushboolean(l, b); break;
                case float or double or decimal: LuaDLL.lua_pushnumber(l, Convert.ToDouble(o)); break;
                case Enum e: LuaDLL.lua_pushinteger(l, Convert.ToInt64(e)); break;
                case ulong u: LuaDLL.lua_pushinteger(l, unchecked((long)u)); break;
                case int or long or uint or short or ushort or byte or sbyte or char: LuaDLL.lua_pushinteger(l, Convert.ToInt64(o)); break;
                case byte[] bytes: LuaDLL.lua_pushlstring(l, bytes); break;
                case LuaCSFunction f: pushValue(l, f); break;
                case LuaVar v: v.push(l); break;
                case Array a:
                    LuaDLL.lua_createtable(l, a.Length, 0);
                    for (int i = 0; i < a.Length; i++) { pushValue(l, a.GetValue(i)); LuaDLL.lua_rawseti(l, -2, i + 1); }
                    break;
                default:
                    if (tableTypes.TryGetValue(o.GetType(), out var fields))
                    {
                        LuaDLL.lua_createtable(l, 0, fields.Length);
                        foreach (var f in fields) { LuaDLL.lua_pushnumber(l, Convert.ToDouble(f.GetValue(o))); LuaDLL.lua_setfield(l, -2, f.Name); }
                    }
                    else pushObject(l, o);
                    break;
            }
        }
        public static void pushEnum(IntPtr l, int e) => LuaDLL.lua_pushinteger(l, e);
        public static void pushObject(IntPtr l, object o)
        {
            if (o == null || (o is UnityEngine.Object uo && uo == null)) LuaDLL.lua_pushnil(l);
            else ObjectCache.get(l).push(l, o);
        }

        // a value-type self changed by a setter goes back to the Lua value at 1
        public static void setBack(IntPtr l, object v)
        {
            if (LuaDLL.lua_istable(l, 1) && tableTypes.TryGetValue(v.GetType(), out var fields))
                foreach (var f in fields) { LuaDLL.lua_pushnumber(l, Convert.ToDouble(f.GetValue(v))); LuaDLL.lua_setfield(l, 1, f.Name); }
            else ObjectCache.get(l).set(l, 1, v);
        }

        // ---- check ----
        public static object checkObj(IntPtr l, int p) =>
            LuaDLL.lua_type(l, p) == (int)LuaTypes.LUA_TUSERDATA ? ObjectCache.get(l).get(l, p) : null;
        public static object checkSelf(IntPtr l)
        {
            object o = checkObj(l, 1);
            if (o == null) throw new LuaException("expect self, but get null (call with ':'?)");
            return o;
        }
        public static T checkSelf<T>(IntPtr l) => (T)checkSelf(l);
        public static bool checkType<T>(IntPtr l, int p, out T v) { v = (T)checkVar(l, p, typeof(T)); return true; }
        public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct => checkType(l, p, out v);
        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct => checkType(l, p, out v);
        public static bool checkArray<T>(IntPtr l, int p, out T[] v) => checkType(l, p, out v);
        public static bool checkParams<T>(IntPtr l, int p, out T[] v)
        {
            int top = LuaDLL.lua_gettop(l);
            v = new T[Math.Max(0, top - p + 1)];
            for (int i = 0; i < v.Length; i++) v[i] = (T)checkVar(l, p + i, typeof(T));
            return true;
        }
        // op 0: assign (a function or nil), 1: {"+=", f}, 2: {"-=", f}
        public static int checkDelegate<T>(IntPtr l, int p, out T v) where T : class
        {
            int op = 0;
            p = LuaDLL.lua_absindex(l, p);
            if (LuaDLL.lua_istable(l, p))
            {
                LuaDLL.lua_rawgeti(l, p, 1);
                string s = LuaDLL.lua_tostring(l, -1);
                LuaDLL.lua_pop(l, 1);
                op = s == "+=" ? 1 : s == "-=" ? 2 : throw new LuaException("expect {\"+=\", f} or {\"-=\", f}");
                LuaDLL.lua_rawgeti(l, p, 2);
                v = (T)checkVar(l, LuaDLL.lua_gettop(l), typeof(T));
                LuaDLL.lua_pop(l, 1);
            }
            else v = (T)checkVar(l, p, typeof(T));
            return op;
        }

        public static bool matchType(IntPtr l, int total, int from, params Type[] types)
        {
            if (total - from + 1 != types.Length) return false;
            for (int i = 0; i < types.Length; i++)
                if (!matchType(l, from + i, types[i])) return false;
            return true;
        }
        public static bool matchType(IntPtr l, int p, Type t)
        {
            if (t == typeof(object)) return true;
            var u = Nullable.GetUnderlyingType(t);
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNIL: case LuaTypes.LUA_TNONE: return !t.IsValueType || u != null;
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool) || u == typeof(bool);
                case LuaTypes.LUA_TNUMBER: t = u ?? t; return t.IsPrimitive && t != typeof(bool) || t.IsEnum || t == typeof(decimal);
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]) || t == typeof(Type);
                case LuaTypes.LUA_TFUNCTION: return typeof(Delegate).IsAssignableFrom(t) || t == typeof(LuaFunction);
                case LuaTypes.LUA_TTABLE: return t.IsArray || t == typeof(LuaTable) || t == typeof(Type) || tableTypes.ContainsKey(u ?? t);
                case LuaTypes.LUA_TUSERDATA:
                    object o = checkObj(l, p);
                    return t.IsInstanceOfType(o) || o is GameObjectWrapper && t == typeof(GameObject);
                default: return false;
            }
        }

        // the Lua value at p as a C# value of type t
        public static object checkVar(IntPtr l, int p, Type t)
        {
            p = LuaDLL.lua_absindex(l, p);
            var lt = (LuaTypes)LuaDLL.lua_type(l, p);
            var u = Nullable.GetUnderlyingType(t);
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE)
            {
                if (t.IsValueType && u == null) throw new LuaException($"bad argument #{p} ({t.Name} expected, got nil)");
                return null;
            }
            t = u ?? t;
            if (t == typeof(object)) return toObject(l, p, lt);
            if (t == typeof(string)) return LuaDLL.lua_tostring(l, p);
            if (t == typeof(byte[]) && lt == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(l, p);
            if (t == typeof(bool)) return LuaDLL.lua_toboolean(l, p);
            if (t.IsEnum || t.IsPrimitive && lt != LuaTypes.LUA_TUSERDATA || t == typeof(decimal))
            {
                if (lt != LuaTypes.LUA_TNUMBER) throw new LuaException($"bad argument #{p} (number expected, got {LuaDLL.lua_typenamestr(l, p)})");
                bool isInt = LuaDLL.lua_isinteger(l, p) != 0;
                if (t.IsEnum) return Enum.ToObject(t, LuaDLL.lua_tointegerx(l, p, IntPtr.Zero));
                if (t == typeof(float) || t == typeof(double) || t == typeof(decimal) || !isInt) return Convert.ChangeType(LuaDLL.lua_tonumber(l, p), t);
                return Convert.ChangeType(LuaDLL.lua_tointegerx(l, p, IntPtr.Zero), t);
            }
            if (t == typeof(LuaFunction) && lt == LuaTypes.LUA_TFUNCTION) return new LuaFunction(l, p);
            if (t == typeof(LuaTable) && lt == LuaTypes.LUA_TTABLE) return new LuaTable(l, p);
            if (typeof(Delegate).IsAssignableFrom(t) && lt == LuaTypes.LUA_TFUNCTION) return LuaState.get(l).delegateOf(l, p, t);
            if (t == typeof(Type) && lt == LuaTypes.LUA_TSTRING) return LuaState.findType(LuaDLL.lua_tostring(l, p)) ?? throw new LuaException("no type " + LuaDLL.lua_tostring(l, p));
            if (lt == LuaTypes.LUA_TTABLE)
            {
                if (t == typeof(Type)) { LuaDLL.lua_getfield(l, p, "__type"); var ty = checkObj(l, -1); LuaDLL.lua_pop(l, 1); return ty; }
                if (tableTypes.TryGetValue(t, out var fields))
                {
                    object o = Activator.CreateInstance(t);
                    foreach (var f in fields) { LuaDLL.lua_getfield(l, p, f.Name); f.SetValue(o, Convert.ChangeType(LuaDLL.lua_tonumber(l, -1), f.FieldType)); LuaDLL.lua_pop(l, 1); }
                    return o;
                }
                if (t.IsArray)
                {
                    var e = t.GetElementType();
                    var a = Array.CreateInstance(e, LuaDLL.lua_rawlen(l, p));
                    for (int i = 0; i < a.Length; i++) { LuaDLL.lua_rawgeti(l, p, i + 1); a.SetValue(checkVar(l, -1, e), i); LuaDLL.lua_pop(l, 1); }
                    return a;
                }
            }
            if (lt == LuaTypes.LUA_TUSERDATA)
            {
                object o = checkObj(l, p);
                if (o is GameObjectWrapper w && t == typeof(GameObject)) return w.go;
                if (t.IsInstanceOfType(o)) return o;
            }
            throw new LuaException($"bad argument #{p} ({t.Name} expected, got {LuaDLL.lua_typenamestr(l, p)})");
        }
        static object toObject(IntPtr l, int p, LuaTypes lt)
        {
            switch (lt)
            {
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(l, p);
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(l, p);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(l, p);
                case LuaTypes.LUA_TTABLE: return new LuaTable(l, p);
                case LuaTypes.LUA_TFUNCTION: return new LuaFunction(l, p);
                case LuaTypes.LUA_TUSERDATA: return checkObj(l, p);
                default: return null;
            }
        }

        // a C# delegate of type t calling the Lua function f
        internal static Delegate makeDelegate(Type t, LuaFunction f)
        {
            var invoke = t.GetMethod("Invoke");
            var ps = invoke.GetParameters().Select(x => Expression.Parameter(x.ParameterType, x.Name)).ToArray();
            var args = Expression.NewArrayInit(typeof(object), ps.Select(x => Expression.Convert(x, typeof(object))));
            Expression body = Expression.Call(Expression.Constant(f), typeof(LuaFunction).GetMethod(nameof(LuaFunction.callAs)), Expression.Constant(invoke.ReturnType), args);
            body = invoke.ReturnType == typeof(void) ? Expression.Block(typeof(void), body) : Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(t, body, ps).Compile();
        }
    }
}
