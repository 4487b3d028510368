using LitJson;
using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Runtime.InteropServices;
using LuaFileUtils=LuaUtil;
using SLua;
using daldarel.Service;

public class LuaUtil{
    const string LUADLL_str = "unity_ar";

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_lpeg(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_sproto(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_lib(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_conf(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_clonefunc(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_socket(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_rc4(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_crypt(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_buffer_queue(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_profiler(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_elpack(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_ctable(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_stat(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int daldarel_register_timer(IntPtr luaState);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int luaL_traceback(IntPtr L, IntPtr L2, string msg, int lv);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int lua_geti(IntPtr L, int tableIndex, long index);
    
    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern void pluaX_pushobject(IntPtr l, int index, string t, bool gco, int cref, int mtref, int mtindex);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int pluaX_getcacheud(IntPtr l, int index, int cref);
    
    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int pluaX_destroyobject(IntPtr l, int index, int cref);

    [DllImport(LUADLL_str, CallingConvention = CallingConvention.Cdecl)]
    public static extern int pluaX_is_obj_alive(IntPtr l, int index, int cref);

    public static int InitLuaEnv(IntPtr L) {

        if (DaldarelGlobal.UsePackedScript) {
            string load_file = @"
local elp = require 'elpack'
local loader = {}
local register_mod = {}

local function gen_key(t)
  for i,v in ipairs(t) do
    v = string.char(v)
    t[i] = v
  end
  return table.concat(t)
end

local crypt_key = gen_key {
  --[[PLACEHOLDER_CRYPT_KEY]] 0, 0, 0, 0, 0, 0, 0, 0
}

function loader.load(mod,elpfile)
	if type(elpfile) == 'table' then
		local last = 0
		local tmp = {}
		local n = #elpfile
		for idx, filename in ipairs(elpfile) do
			local e, header, v1, v2 = elp.open(filename)
			if v1 ~= last then
				error('Invalid patch file version '.. filename)
			end

			last = v2
			local header, v = elp.decompress(header, crypt_key)
			e:init(header)
            tmp[n] = e
			n = n - 1
		end
		register_mod[mod] = tmp
	else
		local e, header, v1, v2 = elp.open(elpfile)
		if v1 ~= 0 then
			error(elpfile .. ' is a patch file')
		end
		local header, v = elp.decompress(header, crypt_key)
		e:init(header)
		register_mod[mod] = e
	end
end
local name2path = {}
local function elp_loader(modname, data)
    assert(data, modname)
    local path = name2path[modname]
    return elp.load(data, '@'.. modname)(modname, path)
end
local function load_file(m, name)
	if type(m) == 'table' then
		local index = nil
		for i = 1, #m do
			index = m[i]:load(string.lower(name), index)
			if index == nil then
				return
			end
			if type(index) == 'string' then
				return index
			end
		end
	else
		return m:load(string.lower(name))
	end
end

local function get_file(name)
	local m = register_mod['LuaScript']
	if not m then
		return [[\n\tno LuaScript']]
	end
    local filename = name:gsub('%.', '/')
	local path = filename .. '.lua'
	local block = load_file(m, path)
    if not block then 
        path = filename .. '/init.lua'
        block = load_file(m, path)
    end
	if not block then
		local msg = string.format([[\n\tno file '%s' in elp '%s']], name, pack)
        assert(false, msg)
	end

    name2path[name] = path

    return block, path
end

local function elp_searcher(mod)
    return elp_loader, get_file(mod)
end
local function main()
	table.insert(package.searchers, elp_searcher)
end

local old_load = loadfile
local old_dofile = dofile

loadfile = function(name, mode, env)
	local block = get_file(name)
	return elp.load(block, '@'.. name)
end

dofile = function(name)
	local block,path = get_file(name)
    assert(block, name)
	return elp.load(block, '@'.. name)(name, path)
end

main()
return loader
";
            int r = LuaDLL.luaL_dostring(L, load_file);
            if (r != 0) {
                string message = LuaDLL.lua_tostring(L, -1);
                Debug.LogError(string.Format("status:{0} err:{1}", r, message));
                LuaDLL.lua_settop(L, 0);
                throw new Exception("LoadFunc failed! error:" + message);
            }
            // 返回的table压入栈，获取指定元素的字段，成员函数在loadfile下
            LuaDLL.lua_pushstring(L, "load");
            LuaDLL.lua_gettable(L, -2);
            LuaDLL.lua_pushstring(L, "LuaScript");
            LuaDLL.lua_newtable(L);
            for (int i = 0; i < DaldarelGlobal.scriptData.Count; i++) {
                PushPath(L, DaldarelGlobal.scriptData[i]);
                LuaDLL.lua_rawseti(L, -2, i + 1);  /* 数组元素的键的索引从1开始 */
            }
            //调用load
            r = LuaDLL.lua_pcall(L, 2, 0, 0);
            if (r != 0) {
                string msg = LuaDLL.lua_tostring(L, -1);
                Debug.LogError(string.Format("status:{0} err:{1}", r, msg));
                LuaDLL.lua_settop(L, 0);
                throw new Exception("error:" + msg);
            }
        } else {
            string cBasePath = "Assets/Plugins/x64";
            if (Application.platform == RuntimePlatform.OSXEditor) {
                cBasePath = "Assets/Plugins/x64";
            }

            string basePath = "Assets/Resources/LuaScript";  // 本地环境，lua目录；    AssetBundle环境，lua目录
            if (!string.IsNullOrEmpty(DaldarelGlobal.LuaScriptDataPath)) {
                basePath = DaldarelGlobal.LuaScriptDataPath;
            }
            string luaBasePath = EscapeLuaString(basePath);
            string cmd =
          @"local ext = string.match(package.cpath, '%?%.([^;]+);?')
package.path='" + luaBasePath + @"/?.lua;" + luaBasePath + @"/?/init.lua'
package.cpath='" + cBasePath + @"/?.'..ext
";
            Debug.LogWarning("not IsPackedScript !!!!!!!!!!!!!!!!!!" + cmd);
            LuaDLL.luaL_dostring(L, cmd);
        }

        LuaState.get(L).doString("GAME_ENV={}");
        Action<string, object> SetEnv = (k, v) => {
            string global = $"GAME_ENV['{k}'] = {v}";
            LuaState.get(L).doString(global);
        };
        SetEnv("SetScrollSensitivity", "true");
        SetEnv("LOG_UPLOAD", "true");
        if (!string.IsNullOrEmpty(DaldarelGlobal.CfgDataPath)) {
            SetEnv("config_path", $"'{EscapeLuaString(DaldarelGlobal.CfgDataPath)}'");
        }
        if (!string.IsNullOrEmpty(DaldarelGlobal.SpbPath)) {
            SetEnv("spb_path", $"'{EscapeLuaString(DaldarelGlobal.SpbPath)}'");
        }
        SetEnv("USE_FILE_CTABLE", 1);
        SetEnv("APP_VERSION", "4");

        LuaDLL.lua_settop(L, 0);
        return 0;
    }

    private static string EscapeLuaString(string s) {
        return s.Replace("\\", "\\\\").Replace("'", "\\'");
    }

    public static int ExtLuaState(IntPtr L) {
        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(lua_log));
        LuaDLL.lua_setglobal(L, "log");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(lua_trace));
        LuaDLL.lua_setglobal(L, "trace");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(lua_log_debug));
        LuaDLL.lua_setglobal(L, "log_debug");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(lua_log_debug_t));
        LuaDLL.lua_setglobal(L, "log_debug_t");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(logError));
        LuaDLL.lua_setglobal(L, "log_error");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(lua_log_warn));
        LuaDLL.lua_setglobal(L, "log_warn");

        LuaDLL.lua_pushcfunction(L, new LuaCSFunction(pcall));
        LuaDLL.lua_setglobal(L, "pcall");

        daldarel_register_lpeg(L);
        daldarel_register_sproto(L);
        daldarel_register_lib(L);
        daldarel_register_conf(L);
        daldarel_register_socket(L);
        daldarel_register_rc4(L);
        daldarel_register_crypt(L);
        daldarel_register_timer(L);
        daldarel_register_buffer_queue(L);
        daldarel_register_clonefunc(L);
        daldarel_register_elpack(L);
        daldarel_register_ctable(L);
        daldarel_register_stat(L);

        Lua_UnityEngine_GameObject.reg(L);
        Lua_daldarel_EventCenter.reg(L);
        Lua_daldarel_CameraShake.reg(L);
        Lua_daldarel_Global.reg(L);
        Lua_ObjMoveMgr.reg(L);
        lua_joystick.reg(L);
        Lua_daldarel_Service_HttpSrv.reg(L);
        Lua_Utils.reg(L);
        Lua_daldarel_Misc_M1PathFinder.reg(L);
        Lua_daldarel_SceneImage.reg(L);
        Lua_PelbeMex_Tokenizer.reg(L);
        Lua_SpriteAtlasProxy.reg(L);

        Lua_Game_UI_UIComponent_KInputField.reg(L);
        LuaBindUtils.RegGlobalFunc(L);

        LuaDLL.lua_settop(L, 0);
        return 0;
    }

    public static byte[] loadFile(string fn, ref string absoluteFn) {
        try {
            fn = fn.Replace(".", "/");

            string dir = WorkPath;
            if (!string.IsNullOrEmpty(DaldarelGlobal.LuaScriptDataPath)) {
                dir = DaldarelGlobal.LuaScriptDataPath + "/";
            }
            fn = dir + fn + ".lua";
            if (!File.Exists(fn)) {
                return null;
            }

            absoluteFn = fn;
            return File.ReadAllBytes(fn);
        } catch (Exception e) {
            Log.UnityError("--->> load File failed:" + fn);
            throw new Exception(e.Message);
        }
    }

#region Lua Core


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    internal static int pcall(IntPtr L) {
        int argc = LuaDLL.lua_gettop(L);
        LuaDLL.luaL_checktype(L, 1, LuaTypes.LUA_TFUNCTION);
        int errfunc = LuaDLL.lua_pcall(L, argc - 1, LuaDLL.LUA_MULTRET, 0);
        LuaDLL.lua_pushboolean(L, errfunc == 0);
        LuaDLL.lua_insert(L, 1);
        return LuaDLL.lua_gettop(L);
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    internal static int lua_log(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        StringBuilder sb = new StringBuilder();
        sb.Append("[LOG] -> ");
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) sb.Append("    ");
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            sb.Append(s);
            LuaDLL.lua_pop(L, 1);
        }
        LuaDLL.lua_settop(L, n);
        LuaState state = LuaState.get(L);
        state?.logDelegate(sb.ToString());

        return 0;
    }

#if !SLUA_STANDALONE
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
#endif
    internal static int lua_trace(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        string log = "";
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) log += "    ";
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            log += s;
            LuaDLL.lua_pop(L, 1);
        }
        LuaDLL.lua_settop(L, n);

        LuaState state = LuaState.get(L);
        state?.logDelegate(log);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    internal static int lua_log_debug(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        string log = "[DEBUG]-> ";
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) log += "    ";
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            log += s;
            LuaDLL.lua_pop(L, 1);
        }
        LuaDLL.lua_settop(L, n);

        LuaState state = LuaState.get(L);
        state?.logDelegate(log);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    internal static int lua_log_warn(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        string log = "[WARN]-> ";
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) log += "    ";
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            log += s;
            LuaDLL.lua_pop(L, 1);
        }
        LuaDLL.lua_settop(L, n);

        Log.UnityWarning(log);
        LuaState state = LuaState.get(L);
        state?.warnDelegate(log);
        return 0;
    }

#if !SLUA_STANDALONE
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
#endif
    internal static int lua_log_debug_t(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        string log = "";
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) log += "    ";
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            log += s;
            LuaDLL.lua_pop(L, 1);
        }
        LuaDLL.lua_settop(L, n);

        LuaState state = LuaState.get(L);
        state?.logDelegate(log);
        return 0;
    }

#if !SLUA_STANDALONE
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
#endif
    internal static int logError(IntPtr L) {
        int n = LuaDLL.lua_gettop(L);
        string log = "";
        LuaDLL.lua_getglobal(L, "tostring");
        for (int i = 1; i <= n; i++) {
            if (i > 1) log += "    ";
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_pushvalue(L, i);
            LuaDLL.lua_pcall(L, 1, 1, 0);
            string s = LuaDLL.lua_tostring(L, -1);
            log += s;
            LuaDLL.lua_pop(L, 1);
        }

        LuaState state = LuaState.get(L);
        state?.luaErrorDelegate(L, log);

        LuaDLL.lua_settop(L, n);
        return 0;
    }
    public static void addMember(IntPtr l, LuaCSFunction func, string name, bool instance = false) {
        LuaObject.checkMethodValid(func);
        LuaObject.pushValue(l, func);
        LuaDLL.lua_setfield(l, instance ? -2 : -3, name);
    }

    public static void LogLuaError(IntPtr L, string message) {
        LuaFileUtils. luaL_traceback(L, L, message, 1);
        var state = LuaState.get(L);
        state?.errorDelegate(LuaDLL.lua_tostring(L, -1));
        LuaDLL.lua_pop(L, 1);
    }

    public static void LogLuaWarn(IntPtr L, string message, bool color = true) {
        var state = LuaState.get(L);
        state?.warnDelegate(message);
    }

    public static void LogLua(IntPtr L, string message, bool color = true) {
        var state = LuaState.get(L);
        state?.logDelegate(message);
    }

    public static void PushPath(IntPtr l, string str) {
        byte[] bs = System.Text.Encoding.Unicode.GetBytes(str);
        byte[] s = new byte[bs.Length + 1];
        Array.Copy(bs, s, bs.Length);

        LuaDLL.lua_pushlstring(l, s, s.Length);
    }

    public static GameObjectWrapper checkSelfGameObjectWrapper(IntPtr l) {
        object self = LuaObject.checkObj(l, 1);
        GameObjectWrapper wrapper = self as GameObjectWrapper;
        if (wrapper == null) {
            LogLuaError(l, "expect GameObjectWrapper, but get null");
        }
        return wrapper;
    }

    private static string WorkPath = Path.Combine(Application.dataPath, "Resources/LuaScript/");
}


#endregion
