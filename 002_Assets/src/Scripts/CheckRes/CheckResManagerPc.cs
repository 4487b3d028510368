/*
 * PC startup hooks for the resource check: hides the splash screen, skips the OBB step by setting
 * FetchingOBBDone, loads the bootstrap file found through ResUtils, and fetches the Lua MD5 list.
 */
using System.Collections;
using System.IO;
using System.Text;
using daldarel;
using daldarel.res;
using UnityEngine;
using static daldarel.Service.Log;

public class CheckResManagerPc : CheckResPlatformManager
{
	public override void OnStart()
	{
		LoadingProgress.Progress.HideSplashScreen();
	}

	public override void OnVendorInitDone()
	{
		CheckResAB.curState = CheckResAB.State.FetchingOBBDone;
		UnityLine.Invoke("No Obb....Change state to State.FetchingOBBDone");
	}

	/// <summary>
	/// Prefers bootstrap.dat when it exists, else bootstrap.json. Existence is checked on the plain
	/// file path, while the path returned is the WWW form.
	/// </summary>
	public override string GetBootstrapPath()
	{
		string filePath = ResUtils.GetStreamingAssetPath4WWW("bootstrap.json");
		if (File.Exists(ResUtils.GetStreamingAssetPath("bootstrap.dat")))
		{
			filePath = ResUtils.GetStreamingAssetPath4WWW("bootstrap.dat");
		}
		UnityLine.Invoke(string.Format("[checkres] GetBootstrapPath:{0}", filePath));
		return filePath;
	}

	/// <summary>
	/// Leaves bootstrapStr unchanged when CheckHttpError reports an error. A .dat file passes
	/// through CheckResUtil.DecodeBytes before UTF-8 decoding; any other extension is read as plain
	/// UTF-8.
	/// </summary>
	public override IEnumerator LoadBootstrap(string f)
	{
		WWW www = new WWW(f);
		yield return www;
		if (mono.CheckHttpError(www, LangMgr.GetLang(LangMgr.LangTable.ErrMsg1) + " bootstrap.json", true))
		{
			yield break;
		}
		if (Path.GetExtension(f) == ".dat")
		{
			bootstrapStr = Encoding.UTF8.GetString(CheckResUtil.DecodeBytes(www.bytes));
		}
		else
		{
			bootstrapStr = Encoding.UTF8.GetString(www.bytes);
		}
		www.Dispose();
	}

	/// <summary>
	/// Passes true where other callers pass IsLastTryDownload(). On failure it shows a box whose
	/// button restarts, and it ends without setting LuaMd5Str or throwing, so callers must not
	/// assume the value was refreshed.
	/// </summary>
	public override IEnumerator DownloadingLuaMd5()
	{
		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.Md5Data;
		string md5Url = DaldarelGlobal.GetMD5URL();
		WWW www = new WWW(md5Url);
		UnityLine.Invoke("!!>>>>> [CheckRes]: version url path:" + md5Url);
		LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.CheckVersion);
		yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg3), "lver.dat", true);
		if(!mono.WWWDownloadingSucceed)
		{
			LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.InfoMsg3) + LangMgr.GetLang(LangMgr.LangTable.Failed), 
			                     mono.Restart, LangMgr.GetLang(LangMgr.LangTable.TryAgain));
			yield break;
		}
		DaldarelGlobal.LuaMd5Str = Encoding.UTF8.GetString(CheckResUtil.DecodeMd5Bytes(www.bytes));
		UnityLine.Invoke("!!>>>>> [CheckRes]: DownloadingLuaMd5 Done!" + md5Url);
		yield return null;
	}
}
