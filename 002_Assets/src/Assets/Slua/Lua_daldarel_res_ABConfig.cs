/*
 * Publishes the static asset-bundle configuration API of ABConfig to Lua. It covers logging,
 * initialisation, lookups of bundle nodes, names, resources, infos, paths and asset records,
 * existence checks, and four string settings plus one string array, each with a getter and a
 * setter. Each wrapper pulls its arguments from the Lua stack starting at slot 1, calls the C#
 * static, pushes true then any result, and returns the number pushed. Exceptions go through
 * error(l,e). Object results go back to Lua, which can hand them in again, as GetABPath does with
 * an ABInfo from GetABInfo.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_daldarel_res_ABConfig : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Log_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// The message is read as a string from slot 1, and nothing beyond the success flag is
			// returned.
			daldarel.res.ABConfig.Log(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReportError_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// ReportError takes the same single string argument as Log and likewise returns only
			// the flag.
			daldarel.res.ABConfig.ReportError(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Init_s(IntPtr l) {
		try {
			// Init takes no arguments, and only the success flag goes back.
			daldarel.res.ABConfig.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetABNode_s(IntPtr l) {
		try {
			System.String a1;
			// Arguments are read in their declared order: a string key at slot 1 and a boolean at
			// slot 2, both forwarded unchanged.
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			daldarel.res.ABConfig.ABNodeBase o=daldarel.res.ABConfig.GetABNode(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetABName_s(IntPtr l) {
		try {
			System.Int32 a1;
			// Here the key is an Int32 rather than a string; the boolean from slot 2 is forwarded
			// as is, and the resulting name is returned.
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			System.String o=daldarel.res.ABConfig.GetABName(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetABRes_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			// GetABRes mirrors GetABNode: a string and a boolean go in, and an ABResBase object
			// comes out.
			daldarel.res.ABConfig.ABResBase o=daldarel.res.ABConfig.GetABRes(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetABInfo_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// The ABInfo is handed to Lua as an object, so Lua can later pass it to GetABPath.
			daldarel.res.ABConfig.ABInfo o=daldarel.res.ABConfig.GetABInfo(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int QueryLocate_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			daldarel.res.ABConfig.ABLocate o=daldarel.res.ABConfig.QueryLocate(a1);
			pushValue(l,true);
			// pushEnum sends the ABLocate value as its integer, so Lua compares it against
			// numbers, not enum names.
			pushEnum(l,(int)o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetABPath_s(IntPtr l) {
		try {
			daldarel.res.ABConfig.ABInfo a1;
			// Slot 1 must hold an ABInfo object, such as one GetABInfo returned.
			checkType(l,1,out a1);
			daldarel.res.ABConfig.ABPath o=daldarel.res.ABConfig.GetABPath(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetAssetInfo_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// Asset records are looked up by a single string key and returned as an AssetInfo
			// object.
			daldarel.res.ABConfig.AssetInfo o=daldarel.res.ABConfig.GetAssetInfo(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HasAsset_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// HasAsset and HasScene return plain booleans, pushed after the success flag for a
			// count of 2.
			System.Boolean o=daldarel.res.ABConfig.HasAsset(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int HasScene_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean o=daldarel.res.ABConfig.HasScene(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PatchPathName(IntPtr l) {
		try {
			pushValue(l,true);
			// Getters take no arguments and push the current value as the second result.
			pushValue(l,daldarel.res.ABConfig.PatchPathName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PatchPathName(IntPtr l) {
		try {
			System.String v;
			// The assigned value sits at slot 2 of the stack; slot 1 is left unread.
			checkType(l,2,out v);
			daldarel.res.ABConfig.PatchPathName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PatchPath(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.res.ABConfig.PatchPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PatchPath(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			daldarel.res.ABConfig.PatchPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_shaderBundleName(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.res.ABConfig.shaderBundleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_shaderBundleName(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			daldarel.res.ABConfig.shaderBundleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fontBundleName(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.res.ABConfig.fontBundleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fontBundleName(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			daldarel.res.ABConfig.fontBundleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_commonBundles(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,daldarel.res.ABConfig.commonBundles);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_commonBundles(IntPtr l) {
		try {
			System.String[] v;
			// checkArray turns the Lua table at slot 2 into a string[], which replaces
			// commonBundles as a whole.
			checkArray(l,2,out v);
			daldarel.res.ABConfig.commonBundles=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.res.ABConfig");
		// Each _s wrapper becomes a static function on the type table, called without an instance.
		addMember(l,Log_s);
		addMember(l,ReportError_s);
		addMember(l,Init_s);
		addMember(l,GetABNode_s);
		addMember(l,GetABName_s);
		addMember(l,GetABRes_s);
		addMember(l,GetABInfo_s);
		addMember(l,QueryLocate_s);
		addMember(l,GetABPath_s);
		addMember(l,GetAssetInfo_s);
		addMember(l,HasAsset_s);
		addMember(l,HasScene_s);
		// Each property pairs a getter with a setter, and false registers them as static members
		// of the type table.
		addMember(l,"PatchPathName",get_PatchPathName,set_PatchPathName,false);
		addMember(l,"PatchPath",get_PatchPath,set_PatchPath,false);
		addMember(l,"shaderBundleName",get_shaderBundleName,set_shaderBundleName,false);
		addMember(l,"fontBundleName",get_fontBundleName,set_fontBundleName,false);
		addMember(l,"commonBundles",get_commonBundles,set_commonBundles,false);
		// A null constructor means Lua cannot instantiate ABConfig; every member is reached
		// through the type itself.
		createTypeMetatable(l,null, typeof(daldarel.res.ABConfig));
	}
}
