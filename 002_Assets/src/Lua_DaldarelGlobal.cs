/*
 * Exposes the static members of DaldarelGlobal to Lua through SLua. Each static method becomes a
 * Lua function, and each static field or property becomes a named Lua property with a getter and,
 * if writable, a setter. Every wrapper reads its arguments from the Lua stack with checkType or
 * checkArray, calls into DaldarelGlobal, then pushes true followed by any results and returns how
 * many values it pushed. A C# exception inside a wrapper is caught and passed to error, so it does
 * not escape into native code. reg must run on a Lua state before scripts can reach any of this,
 * and all state lives in DaldarelGlobal, not here.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Vendor;

using SLua;
using Debug=UnityEngine.Debug;

using res= daldarel.res;

/// <summary>
/// PreserveAttribute keeps Unity's managed code stripping from removing this class. The class is
/// only reached through reg and the delegates it registers, so nothing else in the build would hold
/// it in place.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_DaldarelGlobal : LuaObject {

	/// <summary>
	/// Both attributes recur on every wrapper. Preserve stops stripping of a method that is only
	/// referenced as a delegate in reg. MonoPInvokeCallback marks it as a callback the native Lua
	/// runtime may invoke in ahead-of-time builds. Dropping either can break the binding in device
	/// builds while it still works in the editor.
	/// </summary>
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateBootstrap_s(IntPtr l) {
		// Takes no Lua arguments. Nothing reads the stack, so any extra arguments a script passes
		// are ignored.
		try {
			DaldarelGlobal.UpdateBootstrap();
			// The leading true is the status slot that every wrapper pushes first, and the
			// returned count includes it. A void call therefore returns 1, and a call with one
			// result returns 2.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error reports the exception to Lua, and its int return becomes this function's
			// result count. Every wrapper below ends in the same catch.
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBootCfg_s(IntPtr l) {
		try {
			Bootstrap cfg;
			// Reads stack slot 1 as a Bootstrap. If checkType cannot convert the value and throws,
			// SetBootCfg is never reached and the catch reports the failure.
			checkType(l,1,out cfg);
			// bootCfg is registered in reg with a getter only. This call is therefore the only
			// route in this binding by which a script hands DaldarelGlobal a new boot
			// configuration.
			DaldarelGlobal.SetBootCfg(cfg);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPatchUrlCnt_s(IntPtr l) {
		try {
			// The count pairs with SetPatchesUrlIdx_s below: a script can ask how many patch URLs
			// exist and then choose one by index. The valid index range is decided inside
			// DaldarelGlobal, not checked here.
			int o= DaldarelGlobal.GetPatchUrlCnt();
			pushValue(l,true);
			// Pushed after the status flag, so a Lua caller receives ok, count. For example, three
			// configured URLs come back as true, 3.
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPatchesUrlIdx_s(IntPtr l) {
		try {
			int patchUrlIdx;
			// The Lua number is read as an int. Whether the index counts from zero or one, and
			// what an out-of-range value does, is left to DaldarelGlobal.SetPatchesUrlIdx.
			checkType(l,1,out patchUrlIdx);
			DaldarelGlobal.SetPatchesUrlIdx(patchUrlIdx);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAndroidInfo_s(IntPtr l) {
		// Four string arguments must come from Lua in this order: infoCls at slot 1, function at
		// 2, param at 3, retClassName at 4. A missing or non-convertible argument makes checkType
		// throw before the call.
		try {
			string infoCls;
			checkType(l,1,out infoCls);
			string function;
			checkType(l,2,out function);
			string param;
			checkType(l,3,out param);
			string retClassName;
			checkType(l,4,out retClassName);
			// The four strings are passed on unchanged, and the single string result is pushed
			// after the status flag.
			string o= DaldarelGlobal.GetAndroidInfo(infoCls,function,param,retClassName);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckBugMakerPath_s(IntPtr l) {
		// pathMode is the only Lua argument. path is an out parameter filled by DaldarelGlobal, so
		// the script does not supply it.
		try {
			int pathMode;
			checkType(l,1,out pathMode);
			string path;
			// The declared type of the return value is inferred here, and pushValue is chosen for
			// whatever type CheckBugMakerPath returns.
			var o=DaldarelGlobal.CheckBugMakerPath(pathMode,out path);
			// Three values go back: the status flag, the method's return value, then the out
			// parameter. In Lua this reads as ok, result, path =
			// DaldarelGlobal.CheckBugMakerPath(mode).
			pushValue(l,true);
			pushValue(l,o);
			pushValue(l,path);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitLuaEnv_s(IntPtr l) {
		try {
			// A void call with no arguments. The script only learns success or failure through the
			// status flag and the error path.
			DaldarelGlobal.InitLuaEnv();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMD5URL_s(IntPtr l) {
		try {
			// The URL string is pushed as is. A null result reaches Lua as whatever SLua pushes
			// for a null string.
			string o= DaldarelGlobal.GetMD5URL();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartLuaDefend_s(IntPtr l) {
		try {
			// Like InitLuaEnv_s, this takes nothing from the stack and returns only the status
			// flag.
			DaldarelGlobal.StartLuaDefend();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddLuaCheck_s(IntPtr l) {
		try {
			string name;
			// The name is read from slot 1 and the content from slot 2. checkArray converts the
			// Lua value at slot 2 into a Byte[] before AddLuaCheck is called.
			checkType(l,1,out name);
			Byte[] fileBytes;
			checkArray(l,2,out fileBytes);
			// Both values are passed in the same order they were read, so a script calls
			// AddLuaCheck(name, bytes).
			DaldarelGlobal.AddLuaCheck(name,fileBytes);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLuaDirty_s(IntPtr l) {
		try {
			// IsLuaDirty is registered in reg without a setter, so scripts cannot assign that
			// property directly. Calls such as this one are the remaining way to act on the dirty
			// state from Lua.
			DaldarelGlobal.SetLuaDirty();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnRestart_s(IntPtr l) {
		try {
			// Takes no arguments and returns only the status flag.
			DaldarelGlobal.OnRestart();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCfgURL_s(IntPtr l) {
		try {
			// The overload is chosen by argument count because DaldarelGlobal.GetCfgURL has both a
			// parameterless form and an int form. SLua cannot pick between them by itself, so
			// lua_gettop supplies the count.
			int argc = LuaDLL.lua_gettop(l);
			// With no arguments, the parameterless overload runs. A bare GetCfgURL() returns true
			// and the URL.
			if(argc==0){
				string o= DaldarelGlobal.GetCfgURL();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(argc==1){
				int type;
				checkType(l,1,out type);
				string o= DaldarelGlobal.GetCfgURL(type);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// Any other count, such as two arguments, falls through to here. The result is false
			// plus a message rather than an exception, so callers see the same leading-flag shape
			// as on success.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetCfgURL to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetABPatchCfgURL_s(IntPtr l) {
		try {
			// No arguments are read. The URL is returned after the status flag.
			string o= DaldarelGlobal.GetABPatchCfgURL();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetABPatchZipCfgURL_s(IntPtr l) {
		try {
			// Same shape as GetABPatchCfgURL_s, a separate getter on DaldarelGlobal with no input.
			string o= DaldarelGlobal.GetABPatchZipCfgURL();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResCfgPath_s(IntPtr l) {
		try {
			// Returns a path string after the status flag. Nothing is read from the stack.
			string o= DaldarelGlobal.GetResCfgPath();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLocalDlcPath_s(IntPtr l) {
		try {
			// Same shape as GetResCfgPath_s, with no input and one string result.
			string o= DaldarelGlobal.GetLocalDlcPath();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCfgPath_s(IntPtr l) {
		try {
			string path;
			// The input path is read from slot 1 and passed through unchanged. Any mapping to a
			// fuller path happens inside DaldarelGlobal.GetCfgPath.
			checkType(l,1,out path);
			string o= DaldarelGlobal.GetCfgPath(path);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResPath_s(IntPtr l) {
		try {
			string path;
			checkType(l,1,out path);
			// Mirrors GetCfgPath_s but routes to GetResPath. A script gets ok, mappedPath.
			string o= DaldarelGlobal.GetResPath(path);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDlcUrlCnt_s(IntPtr l) {
		try {
			// Pairs with SetDlcUrlIdx_s, in the same way the patch URL count pairs with
			// SetPatchesUrlIdx_s.
			int o= DaldarelGlobal.GetDlcUrlCnt();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDlcUrlIdx_s(IntPtr l) {
		try {
			int dlcUrlIdx;
			// Read as an int from slot 1. Range checks, if any, belong to
			// DaldarelGlobal.SetDlcUrlIdx.
			checkType(l,1,out dlcUrlIdx);
			DaldarelGlobal.SetDlcUrlIdx(dlcUrlIdx);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetServerScriptCfg_s(IntPtr l) {
		try {
			string content;
			// The content string is read from slot 1 and passed on whole. This wrapper does no
			// parsing.
			checkType(l,1,out content);
			DaldarelGlobal.SetServerScriptCfg(content);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerScriptCfg_s(IntPtr l) {
		try {
			// Returns a string after the status flag, with no input.
			string o= DaldarelGlobal.GetServerScriptCfg();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPlayerInfo_s(IntPtr l) {
		try {
			string uuid;
			// uuid is read from slot 1 and name from slot 2, so the Lua call order is
			// SetPlayerInfo(uuid, name). Swapping them in a script would swap the stored values.
			checkType(l,1,out uuid);
			string name;
			checkType(l,2,out name);
			DaldarelGlobal.SetPlayerInfo(uuid,name);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPlayerUUID_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetPlayerUUID();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPlayerName_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetPlayerName();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetVendor_s(IntPtr l) {
		try {
			// Returns an interface-typed object. The Vendor property registered in reg is a string
			// and is a different member from this method's result.
			IVendor o= DaldarelGlobal.GetVendor();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMainCamera_s(IntPtr l) {
		try {
			// The Camera is a Unity object and is pushed to Lua as a reference.
			Camera o= DaldarelGlobal.GetMainCamera();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetProductId_s(IntPtr l) {
		try {
			// GetProductId is a method. The writable ProductID property in reg is a separate
			// member, so this call and that property can be compared but are not the same binding.
			string o= DaldarelGlobal.GetProductId();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetProductEnv_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetProductEnv();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAnnoUrl_s(IntPtr l) {
		try {
			// A string array is pushed as one value. Lua therefore receives ok and a single array,
			// not one return per element.
			string[] o= DaldarelGlobal.GetAnnoUrl();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCampaignAnnoUrl_s(IntPtr l) {
		try {
			// Same shape as GetAnnoUrl_s: one array result after the status flag.
			string[] o= DaldarelGlobal.GetCampaignAnnoUrl();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAnnoTag_s(IntPtr l) {
		try {
			// Same shape as GetAnnoUrl_s: one array result after the status flag.
			string[] o= DaldarelGlobal.GetAnnoTag();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetServerListUrl_s(IntPtr l) {
		try {
			// Same shape as GetAnnoUrl_s: one array result after the status flag.
			string[] o= DaldarelGlobal.GetServerListUrl();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsReview_s(IntPtr l) {
		try {
			bool o= DaldarelGlobal.IsReview();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTargetServer_s(IntPtr l) {
		try {
			string server;
			// The server string is read from slot 1. GetTargetServer_s below is the matching read
			// call.
			checkType(l,1,out server);
			DaldarelGlobal.SetTargetServer(server);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTargetServer_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetTargetServer();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPictureQuality_s(IntPtr l) {
		try {
			int quality;
			// quality is read as an int. Any clamping to a valid range happens in DaldarelGlobal,
			// not here.
			checkType(l,1,out quality);
			DaldarelGlobal.SetPictureQuality(quality);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPictureQuality_s(IntPtr l) {
		try {
			// Returns the int after the status flag, for example true, 2.
			int o= DaldarelGlobal.GetPictureQuality();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIpAddress_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetIpAddress();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMaxShaderLod_s(IntPtr l) {
		try {
			int lod;
			// lod is read as an int from slot 1 and passed on unchanged.
			checkType(l,1,out lod);
			DaldarelGlobal.SetMaxShaderLod(lod);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUiAdaptionInfo_s(IntPtr l) {
		try {
			// The Lua argument order is blackList, innerBlackList, adaptionSettingTags.
			// DaldarelGlobal.SetUiAdaptionInfo takes the tags first, so a script must call
			// SetUiAdaptionInfo(black, inner, tags) and this wrapper rearranges them.
			string[] blackList;
			checkArray(l,1,out blackList);
			string[] innerBlackList;
			checkArray(l,2,out innerBlackList);
			string[] adaptionSettingTags;
			checkArray(l,3,out adaptionSettingTags);
			// This is where the arguments are reordered to match the C# parameter order. Changing
			// either the read order above or this call alone would pass the lists into the wrong
			// parameters.
			DaldarelGlobal.SetUiAdaptionInfo(adaptionSettingTags,blackList,innerBlackList);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChannelType_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetChannelType();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScrollSensitivity_s(IntPtr l) {
		try {
			float sensitivity;
			// Read as a float. ScrollSensitivity is also registered as a writable property in reg,
			// but only this method goes through DaldarelGlobal.SetScrollSensitivity.
			checkType(l,1,out sensitivity);
			DaldarelGlobal.SetScrollSensitivity(sensitivity);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WarmUpAllShaders_s(IntPtr l) {
		try {
			string[] path;
			// The Lua value at slot 1 is converted into a string array of paths by checkArray
			// before the call.
			checkArray(l,1,out path);
			DaldarelGlobal.WarmUpAllShaders(path);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSystemCopyBuffer_s(IntPtr l) {
		try {
			// Returns a string with no input.
			string o= DaldarelGlobal.GetSystemCopyBuffer();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSystemCopyBuffer_s(IntPtr l) {
		try {
			string val;
			// The string is read from slot 1 and handed to SetSystemCopyBuffer.
			checkType(l,1,out val);
			DaldarelGlobal.SetSystemCopyBuffer(val);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AppBuildTime(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.AppBuildTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Branch(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.Branch);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scriptID(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.scriptID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scriptID(IntPtr l) {
		try {
			string v;
			// Setters read their value from slot 2, unlike the static methods, which read from
			// slot 1. Slot 1 does not hold the assigned value in a property set, so moving the
			// read to slot 1 would assign the wrong argument.
			checkType(l,2,out v);
			DaldarelGlobal.scriptID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ResLoaderTest(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.ResLoaderTest);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ResLoaderTest(IntPtr l) {
		try {
			bool v;
			// Converted as a bool from slot 2 and stored straight into the DaldarelGlobal member,
			// with no method in between.
			checkType(l,2,out v);
			DaldarelGlobal.ResLoaderTest=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaScriptDataPath(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.LuaScriptDataPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaScriptDataPath(IntPtr l) {
		try {
			string v;
			// The string is stored as given. No path normalisation happens in this setter.
			checkType(l,2,out v);
			DaldarelGlobal.LuaScriptDataPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CfgDataPath(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.CfgDataPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CfgDataPath(IntPtr l) {
		try {
			string v;
			// Same direct store as set_LuaScriptDataPath, into CfgDataPath.
			checkType(l,2,out v);
			DaldarelGlobal.CfgDataPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SpbPath(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.SpbPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SpbPath(IntPtr l) {
		try {
			string v;
			// Same direct store, into SpbPath.
			checkType(l,2,out v);
			DaldarelGlobal.SpbPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CfgID(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.CfgID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CfgID(IntPtr l) {
		try {
			string v;
			// Same direct store, into CfgID.
			checkType(l,2,out v);
			DaldarelGlobal.CfgID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_checkUpdate(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.checkUpdate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_checkUpdate(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to checkUpdate.
			checkType(l,2,out v);
			DaldarelGlobal.checkUpdate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_useDymMeshCombiner(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.useDymMeshCombiner);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_useDymMeshCombiner(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to useDymMeshCombiner.
			checkType(l,2,out v);
			DaldarelGlobal.useDymMeshCombiner=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DymHideOutOfView(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.DymHideOutOfView);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DymHideOutOfView(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to DymHideOutOfView.
			checkType(l,2,out v);
			DaldarelGlobal.DymHideOutOfView=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DymRootName(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.DymRootName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DymRootName(IntPtr l) {
		try {
			List<string> v;
			// checkType converts slot 2 into a List<string>, and the result replaces DymRootName
			// as a whole. It is not merged into the existing list.
			checkType(l,2,out v);
			DaldarelGlobal.DymRootName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Platform(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.Platform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Platform(IntPtr l) {
		try {
			string v;
			// Writes a string to Platform. The InEditor flag is a separate member with its own
			// setter.
			checkType(l,2,out v);
			DaldarelGlobal.Platform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_InEditor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.InEditor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_InEditor(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to InEditor.
			checkType(l,2,out v);
			DaldarelGlobal.InEditor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Vendor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.Vendor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Vendor(IntPtr l) {
		try {
			string v;
			// Writes only the string property and does not change what GetVendor_s returns, unless
			// DaldarelGlobal links the two itself.
			checkType(l,2,out v);
			DaldarelGlobal.Vendor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_APP_ABS_PATH(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.APP_ABS_PATH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_APP_ABS_PATH(IntPtr l) {
		try {
			string v;
			// The string is stored as given.
			checkType(l,2,out v);
			DaldarelGlobal.APP_ABS_PATH=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AppSettingStr(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.AppSettingStr);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AppSettingStr(IntPtr l) {
		try {
			string v;
			// The string is stored as given. Any parsing of AppSettingStr is outside this binding.
			checkType(l,2,out v);
			DaldarelGlobal.AppSettingStr=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bootstrapUrls(IntPtr l) {
		try {
			pushValue(l,true);
			// Pushes the whole string array as one value.
			pushValue(l,DaldarelGlobal.bootstrapUrls);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bootstrapUrls(IntPtr l) {
		try {
			string[] v;
			// checkArray converts slot 2 into a string array that replaces bootstrapUrls entirely.
			checkArray(l,2,out v);
			DaldarelGlobal.bootstrapUrls=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AppVersion(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.AppVersion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OffsetIndex(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.OffsetIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scriptData(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.scriptData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scriptData(IntPtr l) {
		try {
			List<string> v;
			// The converted List<string> replaces scriptData as a whole.
			checkType(l,2,out v);
			DaldarelGlobal.scriptData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_patch2hashEx(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.patch2hashEx);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_patch2hashEx(IntPtr l) {
		try {
			Dictionary<string,string> v;
			// Slot 2 is converted into a Dictionary<string,string> that replaces patch2hashEx.
			// Individual entries are not updated.
			checkType(l,2,out v);
			DaldarelGlobal.patch2hashEx=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_abCfg(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.abCfg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_abCfg(IntPtr l) {
		try {
			res.ABConfig.ABResConfig v;
			// The value type is reached through the res alias declared at the top of the file.
			checkType(l,2,out v);
			DaldarelGlobal.abCfg=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stageMgr(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.stageMgr);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stageMgr(IntPtr l) {
		try {
			MonoBehaviour v;
			// Any MonoBehaviour converted from slot 2 is accepted. The field type gives no
			// narrower check here.
			checkType(l,2,out v);
			DaldarelGlobal.stageMgr=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ProductID(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.ProductID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ProductID(IntPtr l) {
		try {
			string v;
			// Writes the ProductID property. GetProductId_s is a separate method on
			// DaldarelGlobal.
			checkType(l,2,out v);
			DaldarelGlobal.ProductID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsBugMaker(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.IsBugMaker);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsBugMaker(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to IsBugMaker. IsOpenBugMaker is a different,
			// getter-only member.
			checkType(l,2,out v);
			DaldarelGlobal.IsBugMaker=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPackedScript(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.IsPackedScript);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsPackedScript(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to IsPackedScript. UsePackedScript is a
			// separate, getter-only member.
			checkType(l,2,out v);
			DaldarelGlobal.IsPackedScript=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPackedConfig(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.IsPackedConfig);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsPackedConfig(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to IsPackedConfig.
			checkType(l,2,out v);
			DaldarelGlobal.IsPackedConfig=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CheckForDataServer(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.CheckForDataServer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CheckForDataServer(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to CheckForDataServer.
			checkType(l,2,out v);
			DaldarelGlobal.CheckForDataServer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaDebuggerEnabled(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.LuaDebuggerEnabled);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaDebuggerEnabled(IntPtr l) {
		try {
			bool v;
			// A bool from slot 2 is written directly to LuaDebuggerEnabled.
			checkType(l,2,out v);
			DaldarelGlobal.LuaDebuggerEnabled=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AdaptOffsetMin(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.AdaptOffsetMin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AdaptOffsetMin(IntPtr l) {
		try {
			Vector2 v;
			// Slot 2 must convert to a Vector2, or checkType throws and error reports it.
			checkType(l,2,out v);
			DaldarelGlobal.AdaptOffsetMin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AdaptOffsetMax(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.AdaptOffsetMax);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AdaptOffsetMax(IntPtr l) {
		try {
			Vector2 v;
			// Same as set_AdaptOffsetMin, for the maximum offset.
			checkType(l,2,out v);
			DaldarelGlobal.AdaptOffsetMax=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UiAdaptionBlackList(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.UiAdaptionBlackList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UiAdaptionBlackList(IntPtr l) {
		try {
			string[] v;
			// Replaces one list on its own. SetUiAdaptionInfo_s sets all three lists in one call
			// through DaldarelGlobal.
			checkArray(l,2,out v);
			DaldarelGlobal.UiAdaptionBlackList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UiAdaptionInnerBlackList(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.UiAdaptionInnerBlackList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UiAdaptionInnerBlackList(IntPtr l) {
		try {
			string[] v;
			// Replaces only the inner list. It is independent of the other two adaption arrays.
			checkArray(l,2,out v);
			DaldarelGlobal.UiAdaptionInnerBlackList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedAdaptionDevicesTags(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.NeedAdaptionDevicesTags);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NeedAdaptionDevicesTags(IntPtr l) {
		try {
			string[] v;
			// Replaces only the device tags array.
			checkArray(l,2,out v);
			DaldarelGlobal.NeedAdaptionDevicesTags=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CfgVersion(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.CfgVersion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CfgVersion(IntPtr l) {
		try {
			int v;
			// The int from slot 2 is stored directly. A Lua number with a fraction is subject to
			// SLua's int conversion here.
			checkType(l,2,out v);
			DaldarelGlobal.CfgVersion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ResCfgVersion(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.ResCfgVersion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ResCfgVersion(IntPtr l) {
		try {
			int v;
			// Same direct int store as set_CfgVersion, into ResCfgVersion.
			checkType(l,2,out v);
			DaldarelGlobal.ResCfgVersion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaMd5Str(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.LuaMd5Str);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaMd5Str(IntPtr l) {
		try {
			string v;
			// The string is stored as given. No hashing happens in this setter.
			checkType(l,2,out v);
			DaldarelGlobal.LuaMd5Str=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_channelCfg(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.channelCfg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_channelCfg(IntPtr l) {
		try {
			Dictionary<string,string> v;
			// Slot 2 is converted into a Dictionary<string,string> that replaces channelCfg as a
			// whole.
			checkType(l,2,out v);
			DaldarelGlobal.channelCfg=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollSensitivity(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.ScrollSensitivity);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollSensitivity(IntPtr l) {
		try {
			float v;
			// Writes the field directly and does not call DaldarelGlobal.SetScrollSensitivity,
			// unlike SetScrollSensitivity_s.
			checkType(l,2,out v);
			DaldarelGlobal.ScrollSensitivity=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MajorVersion(IntPtr l) {
		try {
			pushValue(l,true);
			// MajorVersion is registered in reg with a getter only.
			pushValue(l,DaldarelGlobal.MajorVersion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PatchSvr(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DaldarelGlobal.PatchSvr);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PatchSvr(IntPtr l) {
		try {
			string v;
			// The string is stored as given into PatchSvr.
			checkType(l,2,out v);
			DaldarelGlobal.PatchSvr=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bootCfg(IntPtr l) {
		try {
			pushValue(l,true);
			// This is the read half only. Scripts replace the boot configuration through
			// SetBootCfg_s.
			pushValue(l,DaldarelGlobal.bootCfg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsLuaDirty(IntPtr l) {
		try {
			pushValue(l,true);
			// Read-only from Lua. See SetLuaDirty_s for the method exposed alongside it.
			pushValue(l,DaldarelGlobal.IsLuaDirty);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsOpenBugMaker(IntPtr l) {
		try {
			pushValue(l,true);
			// Registered with a getter only, apart from the writable IsBugMaker.
			pushValue(l,DaldarelGlobal.IsOpenBugMaker);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UsePackedScript(IntPtr l) {
		try {
			pushValue(l,true);
			// Registered with a getter only, apart from the writable IsPackedScript.
			pushValue(l,DaldarelGlobal.UsePackedScript);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedUIAdaption(IntPtr l) {
		try {
			pushValue(l,true);
			// Registered with a getter only.
			pushValue(l,DaldarelGlobal.NeedUIAdaption);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DeviceScreenWidth(IntPtr l) {
		try {
			pushValue(l,true);
			// Width and height are exposed as two separate getters with no setters.
			pushValue(l,DaldarelGlobal.DeviceScreenWidth);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DeviceScreenHeight(IntPtr l) {
		try {
			pushValue(l,true);
			// Getter only, matching DeviceScreenWidth.
			pushValue(l,DaldarelGlobal.DeviceScreenHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[UnityEngine.Scripting.PreserveAttribute()]
	static public void reg(IntPtr l) {
		// getTypeTable opens the Lua table named DaldarelGlobal that every addMember below fills.
		// All additions must sit between this call and createTypeMetatable at the end.
		getTypeTable(l,"DaldarelGlobal");
		// Methods are added by delegate alone with no name string. The Lua-side name therefore
		// comes from the delegate passed, so renaming a wrapper changes what scripts call.
		addMember(l,UpdateBootstrap_s);
		addMember(l,SetBootCfg_s);
		addMember(l,GetPatchUrlCnt_s);
		addMember(l,SetPatchesUrlIdx_s);
		addMember(l,GetAndroidInfo_s);
		addMember(l,CheckBugMakerPath_s);
		addMember(l,InitLuaEnv_s);
		addMember(l,GetMD5URL_s);
		addMember(l,StartLuaDefend_s);
		addMember(l,AddLuaCheck_s);
		addMember(l,SetLuaDirty_s);
		addMember(l,OnRestart_s);
		// GetCfgURL_s is registered once, and its own argument count check serves both C#
		// overloads.
		addMember(l,GetCfgURL_s);
		addMember(l,GetABPatchCfgURL_s);
		addMember(l,GetABPatchZipCfgURL_s);
		addMember(l,GetResCfgPath_s);
		addMember(l,GetLocalDlcPath_s);
		addMember(l,GetCfgPath_s);
		addMember(l,GetResPath_s);
		addMember(l,GetDlcUrlCnt_s);
		addMember(l,SetDlcUrlIdx_s);
		addMember(l,SetServerScriptCfg_s);
		addMember(l,GetServerScriptCfg_s);
		addMember(l,SetPlayerInfo_s);
		addMember(l,GetPlayerUUID_s);
		addMember(l,GetPlayerName_s);
		addMember(l,GetVendor_s);
		addMember(l,GetMainCamera_s);
		addMember(l,GetProductId_s);
		addMember(l,GetProductEnv_s);
		addMember(l,GetAnnoUrl_s);
		addMember(l,GetCampaignAnnoUrl_s);
		addMember(l,GetAnnoTag_s);
		addMember(l,GetServerListUrl_s);
		addMember(l,IsReview_s);
		addMember(l,SetTargetServer_s);
		addMember(l,GetTargetServer_s);
		addMember(l,SetPictureQuality_s);
		addMember(l,GetPictureQuality_s);
		addMember(l,GetIpAddress_s);
		addMember(l,SetMaxShaderLod_s);
		addMember(l,SetUiAdaptionInfo_s);
		addMember(l,GetChannelType_s);
		addMember(l,SetScrollSensitivity_s);
		addMember(l,WarmUpAllShaders_s);
		addMember(l,GetSystemCopyBuffer_s);
		addMember(l,SetSystemCopyBuffer_s);
		// Properties are registered with a name, a getter, a setter or null, and false, which
		// marks them as static rather than instance members. A null setter leaves the property
		// read-only from Lua.
		addMember(l,"AppBuildTime",get_AppBuildTime,null,false);
		addMember(l,"Branch",get_Branch,null,false);
		addMember(l,"scriptID",get_scriptID,set_scriptID,false);
		addMember(l,"ResLoaderTest",get_ResLoaderTest,set_ResLoaderTest,false);
		addMember(l,"LuaScriptDataPath",get_LuaScriptDataPath,set_LuaScriptDataPath,false);
		addMember(l,"CfgDataPath",get_CfgDataPath,set_CfgDataPath,false);
		addMember(l,"SpbPath",get_SpbPath,set_SpbPath,false);
		addMember(l,"CfgID",get_CfgID,set_CfgID,false);
		addMember(l,"checkUpdate",get_checkUpdate,set_checkUpdate,false);
		addMember(l,"useDymMeshCombiner",get_useDymMeshCombiner,set_useDymMeshCombiner,false);
		addMember(l,"DymHideOutOfView",get_DymHideOutOfView,set_DymHideOutOfView,false);
		addMember(l,"DymRootName",get_DymRootName,set_DymRootName,false);
		addMember(l,"Platform",get_Platform,set_Platform,false);
		addMember(l,"InEditor",get_InEditor,set_InEditor,false);
		addMember(l,"Vendor",get_Vendor,set_Vendor,false);
		addMember(l,"APP_ABS_PATH",get_APP_ABS_PATH,set_APP_ABS_PATH,false);
		addMember(l,"AppSettingStr",get_AppSettingStr,set_AppSettingStr,false);
		addMember(l,"bootstrapUrls",get_bootstrapUrls,set_bootstrapUrls,false);
		// AppVersion, OffsetIndex, MajorVersion and the later null-setter entries have no set_
		// wrapper in this class. A setter cannot be added here without writing one first.
		addMember(l,"AppVersion",get_AppVersion,null,false);
		addMember(l,"OffsetIndex",get_OffsetIndex,null,false);
		addMember(l,"scriptData",get_scriptData,set_scriptData,false);
		addMember(l,"patch2hashEx",get_patch2hashEx,set_patch2hashEx,false);
		addMember(l,"abCfg",get_abCfg,set_abCfg,false);
		addMember(l,"stageMgr",get_stageMgr,set_stageMgr,false);
		addMember(l,"ProductID",get_ProductID,set_ProductID,false);
		addMember(l,"IsBugMaker",get_IsBugMaker,set_IsBugMaker,false);
		addMember(l,"IsPackedScript",get_IsPackedScript,set_IsPackedScript,false);
		addMember(l,"IsPackedConfig",get_IsPackedConfig,set_IsPackedConfig,false);
		addMember(l,"CheckForDataServer",get_CheckForDataServer,set_CheckForDataServer,false);
		addMember(l,"LuaDebuggerEnabled",get_LuaDebuggerEnabled,set_LuaDebuggerEnabled,false);
		addMember(l,"AdaptOffsetMin",get_AdaptOffsetMin,set_AdaptOffsetMin,false);
		addMember(l,"AdaptOffsetMax",get_AdaptOffsetMax,set_AdaptOffsetMax,false);
		addMember(l,"UiAdaptionBlackList",get_UiAdaptionBlackList,set_UiAdaptionBlackList,false);
		addMember(l,"UiAdaptionInnerBlackList",get_UiAdaptionInnerBlackList,set_UiAdaptionInnerBlackList,false);
		addMember(l,"NeedAdaptionDevicesTags",get_NeedAdaptionDevicesTags,set_NeedAdaptionDevicesTags,false);
		addMember(l,"CfgVersion",get_CfgVersion,set_CfgVersion,false);
		addMember(l,"ResCfgVersion",get_ResCfgVersion,set_ResCfgVersion,false);
		addMember(l,"LuaMd5Str",get_LuaMd5Str,set_LuaMd5Str,false);
		addMember(l,"channelCfg",get_channelCfg,set_channelCfg,false);
		addMember(l,"ScrollSensitivity",get_ScrollSensitivity,set_ScrollSensitivity,false);
		addMember(l,"MajorVersion",get_MajorVersion,null,false);
		addMember(l,"PatchSvr",get_PatchSvr,set_PatchSvr,false);
		addMember(l,"bootCfg",get_bootCfg,null,false);
		addMember(l,"IsLuaDirty",get_IsLuaDirty,null,false);
		addMember(l,"IsOpenBugMaker",get_IsOpenBugMaker,null,false);
		addMember(l,"UsePackedScript",get_UsePackedScript,null,false);
		addMember(l,"NeedUIAdaption",get_NeedUIAdaption,null,false);
		addMember(l,"DeviceScreenWidth",get_DeviceScreenWidth,null,false);
		addMember(l,"DeviceScreenHeight",get_DeviceScreenHeight,null,false);
		// null stands where a constructor function would go, so Lua gets no way to construct
		// DaldarelGlobal. typeof ties the finished metatable to the bound C# type.
		createTypeMetatable(l,null, typeof(DaldarelGlobal));
	}
}
