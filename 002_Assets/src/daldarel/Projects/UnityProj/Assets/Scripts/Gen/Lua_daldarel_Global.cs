/*
 * Exposes game-wide settings and services to Lua scripts as a type table named daldarel.Global.
 * Each static method is a native Lua callback. It reads its arguments from the Lua stack by
 * position and forwards them to DaldarelGlobal, to Unity's Application or QualitySettings, or to a
 * few other services. It then pushes any results and returns a result count through ok or error.
 * reg must run on a Lua state before any of these names resolve from Lua: it fills the table with
 * read-only properties backed by the get_ methods and plain functions backed by the rest, then
 * builds the metatable tied to DaldarelGlobal. All mutable state lives in those static classes, so
 * a value written from Lua is what every later call sees.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;


/// <summary>
/// Holds only static callbacks and the reg entry point, and has no instance state of its own.
/// </summary>
public class Lua_daldarel_Global : LuaObject {
    /// <summary>
    /// Lua arguments 1 and 2 must both convert to strings; otherwise checkType throws and the catch
    /// turns that into a Lua error. Lua calls this as SetPlayerInfo, not under this method name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_player_name_s(IntPtr l) {
		// Every callback wraps its body this way so that a managed exception goes back to Lua
		// through error instead of escaping into the native Lua caller of a MonoPInvokeCallback.
		try {
			System.String temp1;
			checkType(l,1,out temp1);
			System.String temp2;
			checkType(l,2,out temp2);
			DaldarelGlobal.SetPlayerInfo(temp1,temp2);
			// The count passed to ok is the number of values this method pushed, here none; SLua's
			// ok adds its success flag ahead of them.
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Platform(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.Platform);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CfgID(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.CfgID);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CheckUpdate(IntPtr l) {
		try {
			// Reads the field checkUpdate; reg publishes it to Lua as the property CheckUpdate.
			pushValue(l,DaldarelGlobal.checkUpdate);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ISInputFocus(IntPtr l)
	{
		try
		{
			// Pushes the boolean directly with lua_pushboolean instead of pushValue, reading
			// KInputField.IsInputFocus at the moment of the call.
			LuaDLL.lua_pushboolean(l, Game.UI.UIComponent.KInputField.IsInputFocus);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MajorVersion(IntPtr l) {
		try {
			// The major version is a string literal in this file, not read from DaldarelGlobal, so
			// Lua receives a string rather than a number.
			pushValue(l,"5");
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BuildTime(IntPtr l) {
		try {
			// Build time is likewise a fixed literal pushed as-is; changing it means editing this
			// line.
			pushValue(l,"2026-04-02 15:38:14");
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_InEditor(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.InEditor);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPackedScript(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.IsPackedScript);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPackedConfig(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.IsPackedConfig);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isActiveDlc(IntPtr l) {
		try {
			// Falls back to false while bootCfg is still null, so Lua can read isActiveDlc before
			// the boot configuration exists without a null dereference.
			bool ret = false;
			if (DaldarelGlobal.bootCfg != null) {
				ret = DaldarelGlobal.bootCfg.isActiveDlc;
			}
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPackedScript(IntPtr l) {
		try {
			// Takes no arguments and only sets the flag to true; no callback in this class sets it
			// back to false.
			DaldarelGlobal.IsPackedScript = true;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPackedConfig(IntPtr l) {
		try {
			// Same one-way switch as SetPackedScript, applied to IsPackedConfig.
			DaldarelGlobal.IsPackedConfig = true;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedCheckDataServer(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.CheckForDataServer);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Vendor(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.Vendor);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaDebuggerEnabled(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.LuaDebuggerEnabled);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iOSDeiceType(IntPtr l) {
		try {
			// Pushes the constant 0 whatever the device; reg publishes it under the Lua name
			// iOSDevice.
			pushValue(l,0);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Branch(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.Branch);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CfgVersion(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.CfgVersion);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ResCfgVersion(IntPtr l) {
		try {
			pushValue(l,DaldarelGlobal.ResCfgVersion);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedUIAdaption(IntPtr l) {
		try {
			bool ret = DaldarelGlobal.NeedUIAdaption;
			pushValue(l, ret);
			return ok(l, 1);
		} catch(Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_picture_quality_s(IntPtr l) {
		try {
			int temp1;
			checkType(l, 1, out temp1);
			DaldarelGlobal.SetPictureQuality(temp1);
			return ok(l, 0);
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTargetFrameRate(IntPtr l) {
		try {
			// Pushes Unity's current setting as an integer, which is -1 when no explicit target
			// has been set.
			LuaDLL.lua_pushinteger(l, UnityEngine.Application.targetFrameRate);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTargetFrameRate(IntPtr l) {
		try {
			int fps;
			checkType(l,1,out fps);
			// Requests outside 1..100 fall back to 60: 144, 0 or -5 all become 60, while 30 and
			// 100 pass through unchanged.
			if(fps>100||fps<=0)
				fps = 60;
			UnityEngine.Application.targetFrameRate = fps;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualityLevel(IntPtr l) {
		try {
			LuaDLL.lua_pushinteger(l, UnityEngine.QualitySettings.GetQualityLevel());
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetQualityLevel(IntPtr l) {
		try {
			int index;
			checkType(l,1,out index);
			// The index is zero-based, the same numbering as Unity's names array, so it is one
			// less than the key GetQualityLevelNames uses for that level in its Lua table.
			UnityEngine.QualitySettings.SetQualityLevel(index);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQualityLevelNames(IntPtr l) {
		try {
			var names = UnityEngine.QualitySettings.names;
			// Builds a Lua sequence: each name is pushed, then rawseti stores it into the table at
			// -2 under key i+1 and pops it, leaving only the table for ok(l,1). With three levels,
			// names[0] becomes t[1] and names[2] becomes t[3].
			LuaDLL.lua_newtable(l);
			for (int i = 0; i < names.Length; i++) {
				pushValue(l, names[i]);
				LuaDLL.lua_rawseti(l, -2, i + 1);
			}
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetProductId(IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetProductId();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetProductEnv(IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetProductEnv();
			pushValue(l,ret);
			// Returns two values: the environment from GetProductEnv first, then a fixed string
			// literal as the second result.
			pushValue(l, "surpport_shader_warm_up");
			return ok(l,2);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIpAddress(IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetIpAddress();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAnnoUrl(IntPtr l) {
		try {
			System.String[] a = DaldarelGlobal.GetAnnoUrl();
			// Same array-to-sequence pattern as GetQualityLevelNames. An empty array yields an
			// empty table; a null array throws on Length and reaches Lua as an error.
			LuaDLL.lua_newtable(l);
			for(int i=0;i<a.Length;i++)
			{
				pushValue(l,a[i]);
				LuaDLL.lua_rawseti(l,-2,i+1);
			}
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCampaignAnnoUrl(IntPtr l) {
		try {
			// Converted to a one-based Lua table exactly as in GetAnnoUrl.
			System.String[] a = DaldarelGlobal.GetCampaignAnnoUrl();
			LuaDLL.lua_newtable(l);
			for(int i=0;i<a.Length;i++)
			{
				pushValue(l,a[i]);
				LuaDLL.lua_rawseti(l,-2,i+1);
			}
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAnnoTag(IntPtr l) {
		try {
			System.String[] a = DaldarelGlobal.GetAnnoTag();
			LuaDLL.lua_newtable(l);
			for(int i=0;i<a.Length;i++)
			{
				pushValue(l,a[i]);
				LuaDLL.lua_rawseti(l,-2,i+1);
			}
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerListUrl(IntPtr l) {
		try {
			// Same conversion again. The Lua caller gets a table even for a single URL, so it must
			// index it instead of using the result as a string.
			System.String[] a = DaldarelGlobal.GetServerListUrl();
			LuaDLL.lua_newtable(l);
			for(int i=0;i<a.Length;i++)
			{
				pushValue(l,a[i]);
				LuaDLL.lua_rawseti(l,-2,i+1);
			}
			return ok(l,1);

		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsReview(IntPtr l) {
		try {
			bool a =DaldarelGlobal.IsReview();
			pushValue(l,a);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShaderLod(IntPtr l) {
		try {
			int temp;
			checkType(l, 1, out temp);
			// Passes the integer to SetMaxShaderLod unchanged; Lua sees this function as
			// SetShaderLod.
			DaldarelGlobal.SetMaxShaderLod(temp);
			return ok(l, 0);
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScriptID(IntPtr l) {
		try {
			System.String idstr;
			checkType(l,1,out idstr);
			// Stores the string straight into DaldarelGlobal.scriptID; no callback in this class
			// reads it back.
			DaldarelGlobal.scriptID = idstr;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddLuaCheck(IntPtr l) {
		try {
			System.String temp;
			// Argument 2 is read as a byte array rather than a string, before argument 1 is
			// type-checked; a non-string name still raises a Lua error through checkType
			// afterwards.
			byte[] data = LuaDLL.lua_tobytes(l, 2);
			checkType(l, 1, out temp);

			DaldarelGlobal.AddLuaCheck(temp, data);

			return ok(l, 0);
		} catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetResLoaderTest(IntPtr l) {
		try {
			// Like SetPackedScript, only ever turns ResLoaderTest on.
			DaldarelGlobal.ResLoaderTest = true;
			return ok(l, 0);
		} catch (Exception e) {
			return error(l, e);
		}
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int RemoteLog(IntPtr l) {
		try {
			// The empty initial values never reach SendSthToSvr: checkType either overwrites them
			// or throws on a type mismatch.
			var url = string.Empty;
			checkType(l, 1, out url);
			var data = string.Empty;
			checkType(l, 2, out data);
			// Hands the URL and payload to HttpSrv.SendSthToSvr and returns no values to Lua.
			daldarel.Service.HttpSrv.SendSthToSvr(url, data);
			return ok(l, 0);
		}
        catch (Exception e) {
			return error(l, e);
		}
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Vibrate(IntPtr l)
    {
        try
        {
            return ok(l, 0);
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPatchUrlCnt(IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetPatchUrlCnt();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCfgURL(IntPtr l) {
		try {
			int temp;
			// The single integer argument goes to GetCfgURL unchanged, so whatever index numbering
			// that method uses applies to the Lua caller as well.
			checkType(l,1,out temp);
			var ret = DaldarelGlobal.GetCfgURL(temp);
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerScriptCfg(IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetServerScriptCfg();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsUseDymMeshCombiner(IntPtr l) {
		try {
			// Reads the same static flag that SetUseDymMeshCombiner writes, so Lua gets back the
			// last value it set.
			bool ret = DaldarelGlobal.useDymMeshCombiner;
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUseDymMeshCombiner(IntPtr l) {
		try {
			bool temp = false;
			checkType(l,1,out temp);
			DaldarelGlobal.useDymMeshCombiner = temp;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDymHideOutOfView(IntPtr l) {
		try {
			bool temp = false;
			checkType(l,1,out temp);
			// Requires a boolean argument; checkType overwrites the false default or throws.
			DaldarelGlobal.DymHideOutOfView = temp;
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddDymMeshCombinerRoot(IntPtr l) {
		try {
			string temp;
			checkType(l,1,out temp);
			// Names accumulate across calls until ClearDymMeshCombinerRoot empties the collection.
			DaldarelGlobal.DymRootName.Add(temp);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ProcessAnalogJoystickInput(IntPtr l) {
		try {
			// The initial 1 values are discarded because checkType's out parameter always
			// overwrites them. All four arguments must be integers, and they reach ProcessInput in
			// stack order 1 to 4.
			int temp = 1;
			checkType(l,1,out temp);
			int temp2 = 1;
			checkType(l,2,out temp2);
			int temp3 = 1;
			checkType(l,3,out temp3);
			int temp4 = 1;
			checkType(l,4,out temp4);
			AnalogJoystick.ProcessInput(temp,temp2,temp3,temp4);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearDymMeshCombinerRoot(IntPtr l) {
		try {
			DaldarelGlobal.DymRootName.Clear();
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUiAdaptionInfo(IntPtr l) {
		try {
			// Expects three Lua sequences at stack positions 1, 2 and 3. lua_rawlen gives each
			// one's length without calling metamethods, and a length of 0 simply yields an empty
			// array.
			int talbeLength = LuaDLL.lua_rawlen(l, 1);
			List<string> blackList_openUiAdaptionInfo = new List<string>();
			for (int i = 1; i <= talbeLength; i++) {
				// Each element is pushed with rawgeti, read with tostring, then popped, so the
				// stack is back to its starting height before the next index. A nil or empty entry
				// is logged but still added, keeping C# array positions aligned with the Lua
				// table. For {"a", 5, ""}, 5 converts to "5" and index 3 is logged and kept as
				// empty.
				LuaDLL.lua_rawgeti(l, 1, i);
				string item = LuaDLL.lua_tostring(l, -1);
				if (String.IsNullOrEmpty(item)) {
					LuaUtil.LogLuaError(l, "error reading devices list:" + i);
				}
				blackList_openUiAdaptionInfo.Add(item);
				LuaDLL.lua_pop(l, 1);
			}
			int talbeLength2 = LuaDLL.lua_rawlen(l, 2);
			List<string> blackList_openUidetect = new List<string>();
			for (int i = 1; i <= talbeLength2; i++) {
				LuaDLL.lua_rawgeti(l, 2, i);
				string item = LuaDLL.lua_tostring(l, -1);
				if (String.IsNullOrEmpty(item)) {
					// This loop logs its own message, while the first and third loops share one
					// text, so a logged error for those two does not show which table it came
					// from.
					LuaUtil.LogLuaError(l, "error reading ui black list:" + i);
				}
				blackList_openUidetect.Add(item);
				LuaDLL.lua_pop(l, 1);
			}
			int talbeLength3 = LuaDLL.lua_rawlen(l, 3);
			List<string> blackList_openSafeArea = new List<string>();
			for (int i = 1; i <= talbeLength3; i++) {
				LuaDLL.lua_rawgeti(l, 3, i);
				string item = LuaDLL.lua_tostring(l, -1);
				if (String.IsNullOrEmpty(item)) {
					LuaUtil.LogLuaError(l, "error reading devices list:" + i);
				}
				blackList_openSafeArea.Add(item);
				LuaDLL.lua_pop(l, 1);
			}
			// The three arrays are passed in the order their tables appeared on the stack, first
			// to third.
			DaldarelGlobal.SetUiAdaptionInfo(blackList_openUiAdaptionInfo.ToArray(), blackList_openUidetect.ToArray(), blackList_openSafeArea.ToArray());
			return ok(l, 0);
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChannelType (IntPtr l)
	{
        try
        {
			var ret = DaldarelGlobal.GetChannelType();
			pushValue(l,ret);
			return ok(l,1);
        }
        catch (Exception e)
        {
			return error(l, e);
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateBootstrap(IntPtr l) {
		try {
			DaldarelGlobal.UpdateBootstrap();
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScrollSensitivity(IntPtr l) {
		try {
			float temp;
			checkType(l,1,out temp);
			// The argument must convert to a float; an integer from Lua is accepted as a number.
			DaldarelGlobal.SetScrollSensitivity(temp);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WarmUpAllShaders(IntPtr l) {
		try {
			string[] temp;
			// checkType converts a Lua table argument into a string array; a wrong type throws and
			// is reported to Lua as an error.
			checkType(l,1,out temp);
			DaldarelGlobal.WarmUpAllShaders(temp);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSystemCopyBuffer (IntPtr l) {
		try {
			var ret = DaldarelGlobal.GetSystemCopyBuffer();
			pushValue(l,ret);
			return ok(l,1);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSystemCopyBuffer (IntPtr l) {
		try {
			string str;
			checkType(l, 1, out str);
			// Requires one string argument and passes it on unchanged; GetSystemCopyBuffer above
			// returns whatever DaldarelGlobal reports.
			DaldarelGlobal.SetSystemCopyBuffer(str);
			return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

    public static void reg(IntPtr l) {
		// Opens or creates the type table that every following addMember call fills;
		// createTypeMetatable at the end finishes it.
		getTypeTable(l, "daldarel.Global");
		// A getter with a null setter makes a read-only property, so Lua reads Global.MajorVersion
		// as a field without parentheses. The trailing false registers it as a static member
		// rather than an instance member.
		addMember(l, "MajorVersion", get_MajorVersion, null, false);
		addMember(l, "BuildTime", get_BuildTime, null, false);
		addMember(l, "CfgID", get_CfgID, null, false);
		addMember(l,"InEditor",get_InEditor,null,false);
		addMember(l, "CheckUpdate", get_CheckUpdate, null, false);
		addMember(l, "IsPackedScript", get_IsPackedScript, null, false);
		addMember(l, "IsPackedConfig", get_IsPackedConfig, null, false);
		addMember(l, "isActiveDlc", get_isActiveDlc, null, false);
		addMember(l, "Vendor", get_Vendor, null, false);
		addMember(l, "NeedCheckDataServer", get_NeedCheckDataServer, null, false);
		addMember(l, "Platform",get_Platform,null,false);
		// The Lua name differs from the C# getter, which is get_iOSDeiceType.
		addMember(l, "iOSDevice", get_iOSDeiceType, null, false);
		addMember(l, "LuaDebuggerEnabled", get_LuaDebuggerEnabled, null, false);
        addMember(l, "Branch", get_Branch, null, false);
        addMember(l, "NeedUIAdaption", get_NeedUIAdaption, null, false);
		addMember(l, "CfgVersion", get_CfgVersion, null, false);
		addMember(l, "ResCfgVersion", get_ResCfgVersion, null, false);
		// The functions from here on are registered as plain functions that Lua calls with
		// parentheses. Several Lua names differ from their C# methods, such as SetPlayerInfo for
		// set_player_name_s and SetPictureQuality for set_picture_quality_s.
		LuaUtil.addMember(l, new LuaCSFunction(SetPackedScript), "SetPackedScript",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetPackedConfig), "SetPackedConfig",false);
		LuaUtil.addMember(l,new LuaCSFunction(set_player_name_s),"SetPlayerInfo",false);
		LuaUtil.addMember(l, new LuaCSFunction(set_picture_quality_s), "SetPictureQuality",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetTargetFrameRate), "GetTargetFrameRate",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetTargetFrameRate), "SetTargetFrameRate",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetQualityLevel), "GetQualityLevel",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetQualityLevel), "SetQualityLevel",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetQualityLevelNames), "GetQualityLevelNames",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetProductId), "GetProductId",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetProductEnv), "GetProductEnv",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetAnnoUrl), "GetAnnoUrl",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetCampaignAnnoUrl), "GetCampaignAnnoUrl",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetAnnoTag), "GetAnnoTag",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetIpAddress), "GetIpAddress",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetServerListUrl), "GetServerListUrl",false);
		LuaUtil.addMember(l, new LuaCSFunction(IsReview), "IsReview",false);
		LuaUtil.addMember(l,new LuaCSFunction(SetShaderLod),"SetShaderLod",false);
		LuaUtil.addMember(l,new LuaCSFunction(SetScriptID),"SetScriptID",false);
		LuaUtil.addMember(l,new LuaCSFunction(RemoteLog),"RemoteLog",false);
		LuaUtil.addMember(l,new LuaCSFunction(Vibrate),"Vibrate",false);
		LuaUtil.addMember(l,new LuaCSFunction(GetPatchUrlCnt),"GetPatchUrlCnt",false);
		LuaUtil.addMember(l,new LuaCSFunction(GetCfgURL),"GetCfgURL",false);
		LuaUtil.addMember(l,new LuaCSFunction(GetServerScriptCfg),"GetServerScriptCfg",false);
		LuaUtil.addMember(l,new LuaCSFunction(IsUseDymMeshCombiner),"IsUseDymMeshCombiner",false);
		LuaUtil.addMember(l,new LuaCSFunction(SetUseDymMeshCombiner),"SetUseDymMeshCombiner",false);
		LuaUtil.addMember(l,new LuaCSFunction(SetDymHideOutOfView),"SetDymHideOutOfView",false);
		LuaUtil.addMember(l,new LuaCSFunction(AddDymMeshCombinerRoot),"AddDymMeshCombinerRoot",false);
		LuaUtil.addMember(l,new LuaCSFunction(ClearDymMeshCombinerRoot),"ClearDymMeshCombinerRoot",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetResLoaderTest), "SetResLoaderTest",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetUiAdaptionInfo), "SetUiAdaptionInfo",false);
		LuaUtil.addMember(l, new LuaCSFunction(UpdateBootstrap), "UpdateBootstrap",false);
		LuaUtil.addMember(l, new LuaCSFunction(AddLuaCheck), "AddLuaCheck",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetChannelType), "GetChannelType",false);
		LuaUtil.addMember(l, new LuaCSFunction(ISInputFocus), "ISInputFocus",false);
		LuaUtil.addMember(l, new LuaCSFunction(ProcessAnalogJoystickInput), "ProcessAnalogJoystickInput",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetScrollSensitivity), "SetScrollSensitivity",false);
		LuaUtil.addMember(l, new LuaCSFunction(WarmUpAllShaders), "WarmUpAllShaders",false);
		LuaUtil.addMember(l, new LuaCSFunction(GetSystemCopyBuffer), "GetSystemCopyBuffer",false);
		LuaUtil.addMember(l, new LuaCSFunction(SetSystemCopyBuffer), "SetSystemCopyBuffer",false);
		// Binds the finished table to the DaldarelGlobal type with no base type, once all members
		// are registered.
		createTypeMetatable(l,null, typeof(DaldarelGlobal));
    }
}
