/*
 * Exposes engine, file-system, device and DLC helpers to Lua as static SLua callbacks, which reg
 * installs under the Lua type table "daldarel.Utils" with Lua-side names that often differ from
 * the C# names. Each callback reads its arguments from the Lua stack with checkType, does the work
 * directly or through daldarel.LuaUtils, ResMgr or LuaDLCHelper, pushes its results and returns
 * through ok, which reports how many values were pushed. Any exception is turned into a Lua error
 * through error. The DLC check callbacks share the static tmpList buffer, and GetDLCEvent_ab
 * drains the event lists that LuaDLCHelper fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SLua;
using UnityEngine;
using daldarel;
using daldarel.dlc.V3;
using daldarel.res;

public class Lua_Utils : LuaObject
{
	/// <summary>
	/// Reusable buffer shared by CheckDlcAsset and CheckBundleValid; each of them clears it before
	/// filling it, so names from an earlier call never reach a later result.
	/// </summary>
	private static List<string> tmpList = new List<string>();

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsFileExist(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			bool b = daldarel.LuaUtils.IsFileExist(path);
			LuaDLL.lua_pushboolean(l, b);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadFile(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			byte[] b = daldarel.LuaUtils.ReadFile(path);
			// A null result returns ok(l) with no value pushed, so Lua receives only the status
			// and no content for a missing or unreadable file.
			if (b == null)
			{
				return ok(l);
			}
			else
			{
				LuaDLL.lua_pushlstring(l, b, b.Length);
				return ok(l, 1);
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadFile2(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			byte[] b = daldarel.LuaUtils.ReadFile2(path);
			if (b == null)
			{
				return ok(l);
			}
			else
			{
				LuaDLL.lua_pushlstring(l, b, b.Length);
				return ok(l, 1);
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadCpuInfo(IntPtr l)
	{
		// Concatenates /proc/cpuinfo line by line with "\n" after every line, so Lua gets one
		// string with uniform line endings. Where that file does not exist, OpenText throws and
		// the exception is returned as a Lua error.
		StringBuilder sb = new StringBuilder();
		try
		{
			using (StreamReader sr = File.OpenText("/proc/cpuinfo"))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					sb.Append(line);
					sb.Append("\n");
				}
			}
			LuaDLL.lua_pushstring(l, sb.ToString());
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int WriteFile(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			byte[] data;
			checkType(l, 2, out data);
			daldarel.LuaUtils.WriteFile(path, data);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReadJsonFile(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			string jsonContent = daldarel.LuaUtils.ReadJsonFile(path);
			// A null JSON text pushes nothing, in the same way as a null result in ReadFile.
			if (jsonContent == null)
			{
				return ok(l);
			}
			else
			{
				pushValue(l, jsonContent);
				return ok(l, 1);
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PointInBounds(IntPtr l)
	{
		try
		{
			Vector3 pos;
			Bounds bounds;
			// The Lua argument order is bounds first, then position, even though pos is declared
			// first here.
			checkValueType(l, 1, out bounds);
			checkValueType(l, 2, out pos);
			pushValue(l, daldarel.LuaUtils.PointInBounds(bounds, pos));
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCutSceneEulerAngles(IntPtr l)
	{
		try
		{
			float confAngle;
			checkType(l, 1, out confAngle);
			float yAngle;
			checkType(l, 2, out yAngle);
			float zAngle;
			checkType(l, 3, out zAngle);
			// The rotations are multiplied as X * Z * Y, and Unity applies the right-hand operand
			// first, so the combined rotation is then turned back into Euler angles. Those angles
			// come back in the 0 to 360 range and may differ from the three inputs. For example,
			// 30, 0, 0 gives back 30, 0, 0, but mixed inputs generally do not come back unchanged.
			Quaternion flAngleQuat = Quaternion.Euler(confAngle, 0, 0);
			Quaternion yAngleQuat = Quaternion.Euler(0, yAngle, 0);
			Quaternion zAngelQuat = Quaternion.Euler(0, 0, zAngle);
			Quaternion targetAngleQuat = flAngleQuat * zAngelQuat * yAngleQuat;
			Vector3 result = targetAngleQuat.eulerAngles;
			pushValue(l, result.x);
			pushValue(l, result.y);
			pushValue(l, result.z);
			return ok(l, 3);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetBatteryLevel(IntPtr l)
	{
		try
		{
			int batteryLevel = daldarel.LuaUtils.GetBatteryLevel();
			LuaDLL.lua_pushinteger(l, batteryLevel);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReplaceSkinRenderBone(IntPtr l)
	{
		try
		{
			Transform tf;
			checkType(l, 1, out tf);
			SkinnedMeshRenderer smr;
			checkType(l, 2, out smr);
			daldarel.LuaUtils.ReplaceSkinRenderBone(tf, smr);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReplaceSkinnedMesh(IntPtr l)
	{
		// Argument 4 is read first so that a failure while checking arguments 1 to 3, or inside
		// ReplaceSkinnedMesh, is reported with this handle prefixed to the exception text. If
		// argument 4 itself fails, the prefix stays empty.
		string handle = "";
		try
		{
			checkType(l, 4, out handle);
			GameObject go;
			checkType(l, 1, out go);
			GameObject tar;
			checkType(l, 2, out tar);
			AvatarRes res = null;
			checkType(l, 3, out res);
			daldarel.LuaUtils.ReplaceSkinnedMesh(go, tar, res);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, handle + e.ToString());
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMemInUsed(IntPtr l)
	{
		try
		{
			// Reads no arguments and returns success with no values.
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetMaxMemInUsed(IntPtr l)
	{
		try
		{
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetWarId(IntPtr l)
	{
		try
		{
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToggleDebugInfo(IntPtr l)
	{
		try
		{
			if (daldarel.Misc.ShowDebugInfo.inst != null)
			{
				// Passes the negation of the static flag to flip the display, then sets the
				// component's enabled state from the flag as it reads after ShowDebug returns.
				// When no instance exists, the call does nothing but still succeeds.
				daldarel.Misc.ShowDebugInfo.inst.ShowDebug( !daldarel.Misc.ShowDebugInfo.showDebugInfo );
				daldarel.Misc.ShowDebugInfo.inst.enabled = daldarel.Misc.ShowDebugInfo.showDebugInfo;
			}
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetVolume(IntPtr l)
	{
		try
		{
			float volume;
			checkType(l, 1, out volume);
			// AudioListener.volume is the global output volume, and Unity's range for it is 0 to
			// 1.
			AudioListener.volume = volume;

			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CombinePath(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			// If path is already rooted, Path.Combine returns it unchanged rather than placing it
			// under Application.dataPath.
			string fullpath = Path.Combine(Application.dataPath, path);
			pushValue(l, fullpath);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CombineFilePath(IntPtr l)
	{
		try
		{
			string pathname;
			checkType(l, 1, out pathname);
			string path = ResUtils.GetGoodPathForWrite(pathname);

			LuaUtil.PushPath(l, path);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetRefreshTime(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			FileInfo fileInfo = new FileInfo(path);
			// Returns two values: the last write time in ticks for comparison, and the same time
			// as a locale-formatted string for display.
			pushValue(l, fileInfo.LastWriteTime.Ticks);
			pushValue(l, fileInfo.LastWriteTime.ToString());
			return ok(l, 2);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTime(IntPtr l)
	{
		try
		{
			// Uses local time, not UTC. Like GetRefreshTime, it returns ticks first and then the
			// formatted string.
			DateTime dataTime = DateTime.Now;

			pushValue(l, dataTime.Ticks);
			pushValue(l, dataTime.ToString());
			return ok(l, 2);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsDirectory(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			pushValue(l, Directory.Exists(path));
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFileList(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			// Builds a new Lua array of full file paths with 1-based keys. Each rawseti at -2
			// stores the just-pushed string into the table that sits directly below it. GetFiles
			// does not promise any ordering.
			var files = System.IO.Directory.GetFiles(path);
			LuaDLL.lua_newtable(l);
			for (int i = 0; i < files.Length; i++)
			{
				//  创建字符串  
				pushValue(l, files[i]);
				//设置表  
				LuaDLL.lua_rawseti(l, -2, i + 1);
			}

			return ok(l, 1);
		}

		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetDirectoryList(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);

			// Uses the same table-building pattern as GetFileList, but for subdirectory paths.
			var files = Directory.GetDirectories(path);

			LuaDLL.lua_newtable(l);
			for (int i = 0; i < files.Length; i++)
			{
				//  创建字符串  
				pushValue(l, files[i]);

				//设置表  
				LuaDLL.lua_rawseti(l, -2, i + 1);
			}

			return ok(l, 1);
		}

		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTextureLimit(IntPtr l)
	{
		try
		{
			int limit;
			checkType(l, 1, out limit);
			// A value of 0 keeps full-resolution textures, and each step up drops one mip level.
			// Here ok is called after the try block, so success is returned only when no exception
			// was thrown.
			QualitySettings.globalTextureMipmapLimit = limit;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
		return ok(l);
	}

	/// <summary>
	/// Divides by 1024 with integer truncation, at most twice. For example, 5,000,000 becomes 4882
	/// KB and then 4 MB. Below 1024, the result is the number, a space and an empty unit. Exactly
	/// 1,048,576 stays "1024 KB" because the second test is strictly greater.
	/// </summary>
	static private string GetSizeString(uint size)
	{
		string unit = "";
		uint mSize = size;
		if (mSize >= 1024)
		{
			mSize /= 1024;
			unit = "KB";
		}

		if (mSize > 1024)
		{
			mSize /= 1024;
			unit = "MB";
		}
		return mSize.ToString() + " " + unit;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTotalAllocatedMemory(IntPtr l)
	{
		try
		{
			// The value pushed to Lua is sampled here, before the logged figures are sampled
			// again. The log line shows allocated, reserved, unused reserved and Mono heap sizes.
			uint s = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemory();
			UnityEngine.Debug.Log(
			   string.Format("MEMPROFILE{0} {1} {2} {3}"
			   , GetSizeString(UnityEngine.Profiling.Profiler.GetTotalAllocatedMemory())
			   , GetSizeString(UnityEngine.Profiling.Profiler.GetTotalReservedMemory())
			   , GetSizeString(UnityEngine.Profiling.Profiler.GetTotalUnusedReservedMemory())
			   , GetSizeString(UnityEngine.Profiling.Profiler.GetMonoHeapSize())
			   ));
			pushValue(l, s);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DLTTest(IntPtr l)
	{
		try
		{
			UnityEngine.Debug.Log("LLLLLLLLLLLLLLLLLL   " + Path.GetFileName("A/maps_lp_fuben_jiayuan.j.j"));
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CheckDlcAsset(IntPtr l)
	{
		// Expects a Lua table as argument 1 and the DLC name as argument 2. After each push, the
		// stack holds the table, the name and the value, so index -3 is the table. Missing entries
		// are written at keys 1..n, and n is also returned.
		tmpList.Clear();
		try
		{
			string dlcName;
			checkType(l, 2, out dlcName);
			ResMgr.GetLoader().CheckDlcBundle(dlcName, tmpList);
			for (int i = 0; i < tmpList.Count; i++)
			{
				pushValue(l, tmpList[i]);
				LuaDLL.lua_rawseti(l, -3, i + 1);
			}

			pushValue(l, tmpList.Count);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CheckBundleValid(IntPtr l)
	{
		// Uses the same stack layout and return as CheckDlcAsset, with a bundle name instead of a
		// DLC name.
		tmpList.Clear();
		try
		{
			string bundle;
			checkType(l, 2, out bundle);
			ResMgr.GetLoader().CheckBundleValid(bundle, tmpList);
			for (int i = 0; i < tmpList.Count; i++)
			{
				pushValue(l, tmpList[i]);
				LuaDLL.lua_rawseti(l, -3, i + 1);
			}
			pushValue(l, tmpList.Count);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetDLCEvent_ab(IntPtr l)
	{
		try
		{
			var errList = LuaDLCHelper.ErrMsg;
			var sessionList = LuaDLCHelper.FinishSession;
			var readMsgList = LuaDLCHelper.ReadMsg;
			// When all three lists are empty, nothing is written and no values are returned.
			if (errList.Count == 0 && sessionList.Count == 0 && readMsgList.Count == 0)
				return ok(l, 0);
			// Writes into the table just below each pushed value, so the caller must pass a table
			// as its final argument. Entries are packed in this order: session entries, four per
			// error (session, name, err, webStatus), then key-value pairs from readMsg. For
			// example, 2 sessions, 1 error and 1 message fill keys 1-2, 3-6 and 7-8, and the call
			// returns 2, 1, 1.
			int count = 0;

			for (int i = 0, C = sessionList.Count; i < C; ++i)
			{
				pushValue(l, sessionList[i]);
				LuaDLL.lua_rawseti(l, -2, ++count);
			}
            
			for (int i = 0, C = errList.Count; i < C; ++i)
			{
				var item = errList[i];
				pushValue(l, item.session);
				LuaDLL.lua_rawseti(l, -2, ++count);
				pushValue(l, item.name);
				LuaDLL.lua_rawseti(l, -2, ++count);
				pushValue(l, item.err);
				LuaDLL.lua_rawseti(l, -2, ++count);
				pushValue(l, item.webStatus);
				LuaDLL.lua_rawseti(l, -2, ++count);
			}
			foreach (var item in readMsgList)
			{
				pushValue(l, item.Key);
				LuaDLL.lua_rawseti(l, -2, ++count);
				pushValue(l, item.Value);
				LuaDLL.lua_rawseti(l, -2, ++count);
			}
			// The three counts let Lua split the flat table back into its sections.
			pushValue(l, sessionList.Count);
			pushValue(l, errList.Count);
			pushValue(l, readMsgList.Count);
			//清理
			sessionList.Clear();
			errList.Clear();
			readMsgList.Clear();
			return ok(l, 3);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyFile(IntPtr l)
	{
		try
		{
			string src, dest;
			checkType(l, 1, out src);
			checkType(l, 2, out dest);
			bool overWrite;
			checkType(l, 3, out overWrite);
			daldarel.LuaUtils.CopyFile(src, dest, overWrite);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DeleteFile(IntPtr l)
	{
		try
		{
			string filePath;
			checkType(l, 1, out filePath);
			daldarel.LuaUtils.DeleteFile(filePath);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DeleteDirectory(IntPtr l)
	{
		try
		{
			string dir;
			checkType(l, 1, out dir);
			bool contentOnly;
			checkType(l, 2, out contentOnly);
			daldarel.LuaUtils.DeleteDirectory(dir, contentOnly);
			return ok(l);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStreamingAssetsPath(IntPtr l)
	{
		try
		{
			string path = daldarel.LuaUtils.GetStreamingAssetsPath();
			pushValue(l, path);
			return ok(l, 1);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClearTrailRenderer(IntPtr l)
	{
		try
		{
			GameObject go;
			checkType(l, 1, out go);
			// The Unity null check also skips GameObjects that have been destroyed.
			if (go)
			{
				EffectUtil.ClearTrailRenderer(go);
			}
			return ok(l, 0);
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}


	static public void reg(IntPtr l)
	{
		// The type table must be opened before any addMember call, and createTypeMetatable must
		// come last to finish the registration. The strings are the names Lua scripts call, such
		// as read_file for ReadFile.
		getTypeTable(l, "daldarel.Utils");
		LuaUtil.addMember(l, IsFileExist, "is_file_exist");
		LuaUtil.addMember(l, ReadFile, "read_file");
		LuaUtil.addMember(l, ReadFile2, "read_file2");
		LuaUtil.addMember(l, ReadCpuInfo, "ReadCpuInfo");
		LuaUtil.addMember(l, WriteFile, "write_file");
		LuaUtil.addMember(l, CombinePath, "CombinePath");
		LuaUtil.addMember(l, CombineFilePath, "CombineFilePath");
		LuaUtil.addMember(l, GetFileList, "GetFileList");
		LuaUtil.addMember(l, GetDirectoryList, "GetDirectoryList");

		LuaUtil.addMember(l, GetRefreshTime, "GetRefreshTime");
		LuaUtil.addMember(l, GetTime, "GetTime");
		LuaUtil.addMember(l, IsDirectory, "IsDirectory");
		LuaUtil.addMember(l, ReadJsonFile, "read_json_file");
		LuaUtil.addMember(l, PointInBounds, "point_in_bounds");
		LuaUtil.addMember(l, GetBatteryLevel, "get_battery_level");
		LuaUtil.addMember(l, ReplaceSkinRenderBone, "replace_bone");
		LuaUtil.addMember(l, ReplaceSkinnedMesh, "replace_skinned_mesh");
		LuaUtil.addMember(l, SetMemInUsed, "SetLuaMemInUsed");
		LuaUtil.addMember(l, SetMaxMemInUsed, "SetLuaMaxMemInUsed");
		LuaUtil.addMember(l, SetWarId, "SetWarId");
		LuaUtil.addMember(l, ToggleDebugInfo, "ToggleDebugInfo");
		LuaUtil.addMember(l, SetVolume, "SetVolume");
		LuaUtil.addMember(l, GetCutSceneEulerAngles, "GetCutSceneEulerAngles");
		LuaUtil.addMember(l, SetTextureLimit, "SetTextureLimit");
		LuaUtil.addMember(l, GetDLCEvent_ab, "GetDLCEvent_ab");
		LuaUtil.addMember(l, CheckDlcAsset, "CheckDlcAsset");
		LuaUtil.addMember(l, CheckBundleValid, "CheckBundleValid");
		LuaUtil.addMember(l, DLTTest, "DLTTest");
		LuaUtil.addMember(l, GetTotalAllocatedMemory, "GetTotalAllocatedMemory");
		LuaUtil.addMember(l, CopyFile, "CopyFile");
		LuaUtil.addMember(l, DeleteFile, "DeleteFile");
		LuaUtil.addMember(l, DeleteDirectory, "DeleteDirectory");
		LuaUtil.addMember(l, GetStreamingAssetsPath, "GetStreamingAssetsPath");
		LuaUtil.addMember(l, ClearTrailRenderer, "ClearTrailRenderer");
		createTypeMetatable(l, null, typeof(daldarel.LuaUtils));
	}

}
