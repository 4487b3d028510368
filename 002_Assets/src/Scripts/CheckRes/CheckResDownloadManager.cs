/*
 * Runs the patch update before the game starts, as coroutines hosted by the CheckResAB passed to
 * Init. DownloadPatch first fetches cfg.json and the res_patch bundle list. It marks every script,
 * cw file and bundle whose local copy is missing or stale and sums their sizes. If anything is
 * due, it waits for the player to confirm, then downloads the marked files, the spb files and the
 * bundles. Bundles go through DLC with a cap on transfers in flight, and DLC callbacks refill the
 * queue. TryDownloadPatch repeats the whole pass per patch URL index until one pass reaches its
 * end.
 */
using LitJson;
using daldarel;
using daldarel.dlc.V3;
using static daldarel.Service.Log;
using daldarel.res;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class CheckResDownloadManager
{
	/// <summary>
	/// Created on first read of Instance; Init must run before DownloadPatch, since mono is used
	/// from its first step.
	/// </summary>
	private static CheckResDownloadManager instance;
	private CheckResAB mono;
	private bool isInited;
	/// <summary>
	/// Sum of the size fields of every file marked for download in the current pass; reset at the
	/// start of each DownloadPatch, shown in the confirmation box and written to dw.txt.
	/// </summary>
	private float totalDwSize;
	private int totalDwCount;
	private int patchUrlIndex;
	private CheckResAB.LaunchCfg launchCfg;
	private ABConfig.ABResConfig bundleCfg;
	/// <summary>
	/// dirtyScript and dirtyCW run parallel to launchCfg.script and launchCfg.cw: true at index i
	/// means that file must be downloaded.
	/// </summary>
	private bool[] dirtyScript;
	private bool[] dirtyCW;
	/// <summary>
	/// Names of bundles to download; the same list object becomes the download queue and is drained
	/// as bundles start.
	/// </summary>
	private List<string> dirtyBundles;
	/// <summary>
	/// New hash per dirty bundle, keyed by bundle name; supplies the hash handed to DLC and is
	/// written to the patch cache file only after every bundle succeeds.
	/// </summary>
	private Dictionary<string, PatchCacheItem> dictPatchNewMd5;
	/// <summary>
	/// Non-null only while DownloadPatchBundle runs; the DLC callbacks return early once it is
	/// null.
	/// </summary>
	private BundleTaskInfo bundleInfo;
	/// <summary>
	/// Set before the confirmation box opens and cleared by OnConfirmDownloadPatches; DownloadPatch
	/// polls it once per frame.
	/// </summary>
	private bool needConfirmUpdate;
	/// <summary>
	/// Set only at the very end of DownloadPatch, so TryDownloadPatch sees false for any pass that
	/// threw part way.
	/// </summary>
	private bool downloadSucceed;
	/// <summary>
	/// Upper bound on bundle downloads handed to DLC at the same time.
	/// </summary>
	private static readonly int TaskCountPerTime = 100;

	/// <summary>
	/// Asked in order by NeedToDownloadBundle; the first check that reports the bundle as present
	/// decides.
	/// </summary>
	private List<CheckBundleFunc> BundleCheckFuncs;
	private int statCount;
	/// <summary>
	/// Latest transfer-rate text from StatSpeed, appended to the bundle progress tips.
	/// </summary>
	private string speedStr;
	private DateTime lastPrintTime;

	public static CheckResDownloadManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new CheckResDownloadManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// Runs once; later calls are ignored. The constructor leaves [App, LuaDLC]. Inserting Patch at
	/// 0 gives [Patch, App, LuaDLC], and inserting Remote at Count - 1 = 2 gives [Patch, App,
	/// Remote, LuaDLC]. So the patch folder is asked first and LuaDLC stays last.
	/// </summary>
	public void Init(CheckResAB mono)
	{
		if (isInited)
		{
			return;
		}

		isInited = true;
		this.mono = mono;
		needConfirmUpdate = false;

		BundleCheckFuncs.Insert(0, new CheckBundleFunc(ABFileManagerPatch.Instance.CheckBundle));
		BundleCheckFuncs.Insert(BundleCheckFuncs.Count - 1, new CheckBundleFunc(ABFileManagerRemote.Instance.CheckBundle));
	}

	/// <summary>
	/// Joins name onto root and throws ProcessBreak unless the full result stays under root. A
	/// separator is appended to the full root first, so root /a/patch accepts /a/patch/x but
	/// rejects /a/patch2/x. A name such as ../b resolves to /a/b and is rejected.
	/// </summary>
	private static string CombineInRoot(string root, string name)
	{
		string path = Path.Combine(root, name);
		string fullRoot = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root);
		if (!fullRoot.EndsWith(Path.DirectorySeparatorChar.ToString()) && !fullRoot.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
		{
			fullRoot += Path.DirectorySeparatorChar;
		}

		if (!Path.GetFullPath(path).StartsWith(fullRoot, StringComparison.Ordinal))
		{
			throw new ProcessBreak(string.Format("invalid patch file name {0}", name));
		}

		return path;
	}

	/// <summary>
	/// True when the file is missing or its MD5 text differs from hash; the comparison is an exact
	/// string match.
	/// </summary>
	private static bool NeedToDownload(string p, string hash)
	{
		if (!File.Exists(p))
		{
			return true;
		}

		string curFilemd5 = LuaUtils.GetFileMD5(p);
		return curFilemd5 != hash;
	}

	/// <summary>
	/// One full pass for the current patch URL. The check phase maps progress to 20–30 for cfg and
	/// 30–100 for bundles. The download phase restarts at 0, using 0–20 for cfg files and 20–100
	/// for bundles. A ProcessBreak from any step ends the pass before downloadSucceed is set.
	/// </summary>
	public IEnumerator DownloadPatch()
	{
		// Reset so a retried pass does not add to the previous pass's totals.
		totalDwSize = 0;
		totalDwCount = 0;
		yield return mono.DownloadLuaMd5();
		yield return CheckDownloadPatchCfg(delegate(double a)
		{
			LoadingProgress.Progress.ProgressVal = 20 + (int)(10 * a);
		});
		yield return CheckDownloadPatchBundle(delegate(double a)
		{
			LoadingProgress.Progress.ProgressVal = 30 + (int)(70 * a);
		});
		// Asks only when something is due; cancelling quits the application, and confirming clears
		// needConfirmUpdate, which ends the wait.
		if (totalDwSize > 0)
		{
			needConfirmUpdate = true;
			LoadingProgress.Progress.ShowDownloadMsg(totalDwSize, OnConfirmDownloadPatches, OnCancelDownloadPatches);
			while (needConfirmUpdate)
			{
				yield return null;
			}
		}

		// 保存一下待更新大小
		File.WriteAllText(ResUtils.GetGoodPathForWrite("dw.txt"), totalDwSize.ToString() + "KB");

		LoadingProgress.Progress.ProgressVal = 0;
		// Still runs when nothing is dirty, because every spb entry is checked and possibly
		// fetched there.
		yield return DownloadPatchCfg(delegate(double a)
		{
			LoadingProgress.Progress.ProgressVal = (int)(20 * a);
		});
		yield return DownloadPatchBundle(delegate(double a)
		{
			LoadingProgress.Progress.ProgressVal = 20 + (int)(80 * a);
		});

		// Publishes the bundle list parsed during the check phase only once all downloads have
		// finished.
		DaldarelGlobal.abCfg = bundleCfg;

		JsonData j = new JsonData();
		j["patch_type"] = "";
		j["count"] = totalDwCount.ToString();
		j["size"] = totalDwSize.ToString();
		j["patch_type"] = "Patch";
		j["login_platform"] = "1:3";

		UnityLine.Invoke("[checkres] patchEnd");
		DaldarelGlobal.GetVendor().gameEventLog("patchEnd", j.ToJson());
		downloadSucceed = true;
		CheckResAB.FixMode = false;
		yield return null;
	}

	/// <summary>
	/// Tries each patch URL index from 0 upward and stops at the first pass that reaches the end of
	/// DownloadPatch. If none does, it shows an error box whose button restarts, then throws
	/// ProcessBreak. With a URL count of 0, no pass runs and it fails at once.
	/// </summary>
	public IEnumerator TryDownloadPatch()
	{
		int patchUrlCnt = DaldarelGlobal.GetPatchUrlCnt();
		downloadSucceed = false;
		for (int pi = 0; pi < patchUrlCnt; ++pi)
		{
			patchUrlIndex = pi;
			DaldarelGlobal.SetPatchesUrlIdx(pi);
			ProcessCoroutine dwPatch = new ProcessCoroutine(DownloadPatch());
			yield return dwPatch;
			if (downloadSucceed)
			{
				break;
			}
		}

		if (!downloadSucceed)
		{
			LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.ErrMsg5), mono.Restart, LangMgr.GetLang(LangMgr.LangTable.Ok));
			throw new ProcessBreak("TryDownloadPatch failed!");
		}
	}

	/// <summary>
	/// True only on the final URL index; passed to each WWWDownloading call.
	/// </summary>
	private bool IsLastTryDownload()
	{
		int patchUrlCnt = DaldarelGlobal.GetPatchUrlCnt();
		return patchUrlIndex == patchUrlCnt - 1;
	}

	/// <summary>
	/// Fetches cfg.json, stores it via SetServerScriptCfg and parses it into launchCfg, then flags
	/// each script and cw file that NeedToDownload reports. Progress is 0.6 after the fetch, then
	/// scripts fill 0.6–0.8 and cw files 0.8–1.0. With 4 scripts, the second gives 0.6 + 0.2 * 2 /
	/// 4 = 0.7.
	/// </summary>
	private IEnumerator CheckDownloadPatchCfg(Action<double> progCb)
	{
		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.CfgJson;
		string cfgUrl = DaldarelGlobal.GetCfgURL();
		WWW www = new WWW(cfgUrl);
		UnityLine.Invoke("[checkres] cfg url path:" + cfgUrl);
		LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.CheckUpdate);
		yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg4), "cfg.json", IsLastTryDownload());
		if (!mono.WWWDownloadingSucceed)
		{
			www.Dispose();

			throw new ProcessBreak(string.Format("CheckDownloadPatchCfg {0} failed!", cfgUrl));
		}

		progCb(0.6);
		UnityLine.Invoke("[checkres] get cfg.json done");
		string jstr = Encoding.UTF8.GetString(www.bytes);
		www.Dispose();
		DaldarelGlobal.SetServerScriptCfg(jstr);

		launchCfg = JsonUtility.FromJson<CheckResAB.LaunchCfg>(jstr);
		UnityLine.Invoke("[checkres]: check major version:" + launchCfg.major_ver + "\t5");
		// Any major_ver other than "5" stops the update: the message box offers a restart and no
		// later step runs.
		if (launchCfg.major_ver != "5")
		{
			LoadingProgress.Progress.ShowMsg(string.Format(LangMgr.GetLang(LangMgr.LangTable.ErrMsg4), launchCfg.major_ver, "5"), mono.Restart);
			LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.DownloadNewVersion);
			throw new ProcessBreak(string.Format("CheckDownloadPatchCfg diff major version({0}:{1}) failed!", launchCfg.major_ver, "5"));
		}

		DaldarelGlobal.CfgVersion = launchCfg.version;

		dirtyScript = new bool[launchCfg.script.Length];
		int i;
		if (launchCfg.script != null && launchCfg.script.Length > 0)
		{
			for (i = 0; i < launchCfg.script.Length; ++i)
			{
				// script, script_hash and script_sz are read at the same index, so they must have
				// equal lengths; the same holds for cw, cw_hash and cw_sz below.
				if (NeedToDownload(Path.Combine(ABConfig.PatchPath, launchCfg.script[i]), launchCfg.script_hash[i]))
				{
					dirtyScript[i] = true;
					totalDwSize += launchCfg.script_sz[i];
					++totalDwCount;
					UnityLine.Invoke(string.Format("[checkres] script:{0} dirty done", launchCfg.script[i]));
				}

				progCb(0.6 + 0.2 * (i + 1) / launchCfg.script.Length);
				// Yields one frame per file so a long list is spread over frames.
				yield return null;
			}
		}

		UnityLine.Invoke("[checkres] check script dirty done " + totalDwSize);

		dirtyCW = new bool[launchCfg.cw.Length];
		if (launchCfg.cw != null && launchCfg.cw.Length > 0)
		{
			for (i = 0; i < launchCfg.cw.Length; ++i)
			{
				if (NeedToDownload(Path.Combine(ABConfig.PatchPath, launchCfg.cw[i]), launchCfg.cw_hash[i]))
				{
					dirtyCW[i] = true;
					totalDwSize += launchCfg.cw_sz[i];
					++totalDwCount;
					UnityLine.Invoke(string.Format("[checkres] config:{0} dirty done", launchCfg.cw[i]));
				}

				progCb(0.8 + 0.2 * (i + 1) / launchCfg.cw.Length);
				yield return null;
			}
		}

		UnityLine.Invoke(string.Format("[checkres] check config dirty done {0}k", totalDwSize));
		yield return null;
	}

	/// <summary>
	/// Asks each BundleCheckFuncs entry in order; the first that sets isExist returns its
	/// isExpired. A bundle that no check knows is always downloaded. takeARest is passed by ref so
	/// a check can ask the caller to yield sooner.
	/// </summary>
	private bool NeedToDownloadBundle(ABConfig.ABNodeBase node, ref int takeARest)
	{
		int idx = 0;
		foreach (var func in BundleCheckFuncs)
		{
			idx++;
			bool isExist, isExpired;
			func(node, ref takeARest, out isExist, out isExpired);
			if (isExist)
			{
				return isExpired;
			}
		}

		return true;
	}

	/// <summary>
	/// Walks every node of patchCfg and adds each dirty one to dirtyPatches, totalDwSize and
	/// dictPatchNewMd5. It yields a frame every 50 nodes, and also on every 11th node whose check
	/// set takeARest above 0. Each yield updates the progress and tips first.
	/// </summary>
	private IEnumerator CollectPatch(ABConfig.ABResConfig patchCfg, List<string> dirtyPatches,
	    Dictionary<string, PatchCacheItem> dictPatchNewMd5, Action<double> progCb)
	{
		string strPatchRoot = ABConfig.PatchPath;
		int gapNum = 0, gapNumMd5 = 0;

		for (int i = 0; i < patchCfg.nodes.Length; i++)
		{
			ABConfig.ABNodeBase nodeInfo = patchCfg.nodes[i];
			int takeARest = 0;

			if (NeedToDownloadBundle(nodeInfo, ref takeARest))
            {
				// Result unused; called so a name that resolves outside the patch folder throws
				// before it is queued.
				CombineInRoot(strPatchRoot, nodeInfo.name);
				dirtyPatches.Add(nodeInfo.name);
				totalDwSize += nodeInfo.size;
				dictPatchNewMd5[nodeInfo.name] = new PatchCacheItem
				{
					fileName = nodeInfo.name,
					hash = nodeInfo.hash,
				};
			}

			if (takeARest > 0 && ++gapNumMd5 > 10)
			{
				gapNumMd5 = 0;
				double process = 1d * (i + 1) / patchCfg.nodes.Length;
				string title = string.Format(LangMgr.GetLang(LangMgr.LangTable.CheckBundle), process.ToString("0.0%"));
				progCb(process);
				LoadingProgress.Progress.TipsText = title;

				yield return null;
			}

			if (++gapNum >= 50)
			{
				gapNum = 0;

				double process = 1d * (i + 1) / patchCfg.nodes.Length;
				string title = string.Format(LangMgr.GetLang(LangMgr.LangTable.CheckBundle), process.ToString("0.0%"));

				progCb(process);
				LoadingProgress.Progress.TipsText = title;

				yield return null;
			}
		}

		yield return null;
	}

	/// <summary>
	/// Fetches the zipped res_patch list, unpacks and parses it into bundleCfg, then runs
	/// CollectPatch with its progress mapped into 0.5–1.0. curDwSize keeps the size before bundles,
	/// so the log shows the bundle share alone.
	/// </summary>
	private IEnumerator CheckDownloadPatchBundle(Action<double> progCb)
	{
		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.ResJson;
		string resPatchUrl = DaldarelGlobal.GetABPatchZipCfgURL();
		UnityLine.Invoke("[checkres]: get patch cfg path:\t" + resPatchUrl);

		WWW www = new WWW(resPatchUrl);
		yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg5), "res_patch", IsLastTryDownload());
		if (!mono.WWWDownloadingSucceed)
		{
			www.Dispose();

			throw new ProcessBreak(string.Format("CheckDownloadPatchBundle {0} failed!", resPatchUrl));
		}

		progCb(0.5);
		UnityLine.Invoke("!!>>>>> [checkres]: res_patch done");
		LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.CheckResUpdate);
		bundleCfg = JsonUtility.FromJson<ABConfig.ABResConfig>(Encoding.UTF8.GetString(ZipHelper.BytesDeCompass(www.bytes, "")));
		www.Dispose();

		dirtyBundles = new List<string>();
		dictPatchNewMd5 = new Dictionary<string, PatchCacheItem>();

		float curDwSize = totalDwSize;
		yield return CollectPatch(bundleCfg, dirtyBundles, dictPatchNewMd5, delegate(double a)
		{
			progCb(0.5 + 0.5 * a);
		});

		totalDwCount += dirtyBundles.Count;
		UnityLine.Invoke(string.Format("[checkres]: bundle {0}:{1} need to download!", totalDwSize - curDwSize, dirtyBundles.Count));
		yield return null;
	}

	private void OnConfirmDownloadPatches()
	{
		LoadingProgress.Progress.CloseMsgBox();
		needConfirmUpdate = false;
	}

	/// <summary>
	/// Declining the update closes the application instead of continuing.
	/// </summary>
	private void OnCancelDownloadPatches()
	{
		Application.Quit();
	}

	/// <summary>
	/// Downloads every dirty script and cw file into the patch folder, then brings each spb file up
	/// to date. total counts dirty scripts, dirty cw files and every spb entry, because progress
	/// advances once per spb file whether or not it downloads. A failed download stops its loop,
	/// and the code then throws.
	/// </summary>
	private IEnumerator DownloadPatchCfg(Action<double> progCb)
	{
		UnityLine.Invoke("[checkres] download cfg begin!");
		int total = 0, cur = 0;
		foreach (var dirty in dirtyScript)
		{
			if (dirty)
			{
				++total;
			}
		}

		foreach (var dirty in dirtyCW)
		{
			if (dirty)
			{
				++total;
			}
		}

		total += launchCfg.spb.Length; //always need to download.
		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.Script;
		// Rebuilt on every pass. Every script path goes in, downloaded or not, in reverse of
		// launchCfg.script order, since the loop runs from the end.
		DaldarelGlobal.scriptData.Clear();
		string patchPath = ABConfig.PatchPath;
		string localPath;
		bool dwSucceed = true;
		
		int i;
		for (i = launchCfg.script.Length - 1; i >= 0; --i)
		{
			localPath = CombineInRoot(patchPath, launchCfg.script[i]);
			if (dirtyScript[i])
			{
				LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.DownloadingScript) + launchCfg.script[i];
				string scpPath = DaldarelGlobal.GetCfgPath(launchCfg.script[i]);
				UnityLine.Invoke("[checkres] download luascript URL:\t" + scpPath);
				WWW www = new WWW(scpPath);
				yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.DownloadingScript), launchCfg.script[i], IsLastTryDownload());
				if (!mono.WWWDownloadingSucceed)
				{
					www.Dispose();
					dwSucceed = false;
					break;
				}

				File.WriteAllBytes(localPath, www.bytes);
				www.Dispose();

				DaldarelGlobal.scriptData.Add(localPath);
				UnityLine.Invoke(string.Format("[checkres]: download luascript {0} done!", launchCfg.script[i]));
				progCb(1d * ++cur / total);
			}
			else
			{
				DaldarelGlobal.scriptData.Add(localPath);
			}
		}

		if (!dwSucceed)
		{
			throw new ProcessBreak(string.Format("DownloadPatchCfg script failed!"));
		}

		// cw files are written to disk but not added to scriptData.
		for (i = 0; i < launchCfg.cw.Length; ++i)
		{
			localPath = CombineInRoot(patchPath, launchCfg.cw[i]);
			if (dirtyCW[i])
			{
				LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.DownloadingCfg) + launchCfg.cw[i];
				string cwPath = DaldarelGlobal.GetCfgPath(launchCfg.cw[i]);
				UnityLine.Invoke("begin download cw url:\t" + cwPath);
				WWW www = new WWW(cwPath);
				yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.DownloadingCfg), launchCfg.cw[i], IsLastTryDownload());
				if (!mono.WWWDownloadingSucceed)
				{
					www.Dispose();
					dwSucceed = false;
					break;
				}

				File.WriteAllBytes(localPath, www.bytes);
				www.Dispose();

				UnityLine.Invoke(string.Format("[checkres]: download cw {0} done!", launchCfg.cw[i]));
				progCb(1d * ++cur / total);
			}
		}

		if (!dwSucceed)
		{
			throw new ProcessBreak(string.Format("DownloadPatchCfg cw failed!"));
		}

		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.Spb;
		string spbPath = ResUtils.GetGoodPathForWrite("spb");
		CheckResAB.MakeSureDir(spbPath);
		for (i = 0; i < launchCfg.spb.Length; ++i)
		{
			string spbfile = launchCfg.spb[i];
			string tarPath = CombineInRoot(spbPath, spbfile);
			string assetPath = "spb/" + spbfile;
			// A missing spb file is first seeded via mono.CopyStreamingAssetTo, so only a copy
			// whose hash still differs is fetched.
			if (!File.Exists(tarPath))
			{
				yield return mono.CopyStreamingAssetTo(assetPath, tarPath);
			}

			if (NeedToDownload(tarPath, launchCfg.spb_hash[i]))
			{
				LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.DownloadingSproto) + spbfile;
				UnityLine.Invoke("[checkres]: download spb: " + spbfile);
				WWW www = new WWW(DaldarelGlobal.GetCfgPath(spbfile));
				yield return mono.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.DownloadingSproto), spbfile, IsLastTryDownload());
				if (!mono.WWWDownloadingSucceed)
				{
					www.Dispose();
					dwSucceed = false;
					break;
				}

				File.WriteAllBytes(tarPath, www.bytes);
				www.Dispose();

				UnityLine.Invoke(string.Format("[checkres]: download spb: {0} done!", spbfile));

				yield return null;
			}

			progCb(1d * ++cur / total);
		}

		if (!dwSucceed)
		{
			throw new ProcessBreak(string.Format("DownloadPatchCfg spb failed!"));
		}
		UnityLine.Invoke("[checkres] download cfg end!");
		yield return null;
	}

	/// <summary>
	/// DLC completion callback. Sessions not in dlTasks are ignored, which covers callbacks after
	/// an error cleared the table or after bundleInfo was reset.
	/// </summary>
	private void OnDownload(int session, DLC.DLCError err = null)
	{
		if (bundleInfo != null && bundleInfo.dlTasks.ContainsKey(session))
		{
			OnDownloadBundle(bundleInfo.dlTasks[session]);
		}
	}

	private void OnDownloadBundle(string path)
	{
		if (bundleInfo == null)
		{
			return;
		}

		// The first failure sets isError, cancels every session not yet succeeded and clears
		// dlTasks so their late callbacks are dropped; DownloadPatchBundle then sees isError and
		// throws. Any other completion counts as done and frees a slot for the next queued bundle.
		if (!DLC.Inst.IsSucc(path) && !bundleInfo.isError)
		{
			bundleInfo.isError = true;
			List<int> toCancel = new List<int>();
			foreach (KeyValuePair<int, string> pair in bundleInfo.dlTasks)
			{
				int session = pair.Key;
				string bundlePath = pair.Value;
				if (!DLC.Inst.IsSucc(bundlePath))
				{
					toCancel.Add(session);
				}
			}

			bundleInfo.dlTasks.Clear();
			foreach (int session in toCancel)
			{
				DLC.Inst.CancelDlc(session);
			}
		}
		else
		{
			++bundleInfo.hasDone;

			CheckAndStartDownloadTask(bundleInfo);
		}
	}

	/// <summary>
	/// Starts queued bundles until TaskCountPerTime are in flight; hasDoneAndRunning is the
	/// in-flight count. With 250 bundles, the first call has 250 - 0 - 250 = 0 running and starts
	/// min(100, 250) - 0 = 100. After one finishes, 250 - 1 - 150 = 99 are running and one more
	/// starts. At hasDone 200 with 50 running and none waiting, min(100, 50) - 50 = 0.
	/// </summary>
	private void CheckAndStartDownloadTask(BundleTaskInfo _bundleInfo)
	{
		string strPatchRoot = ABConfig.PatchPath;

		int hasDoneAndRunning = _bundleInfo.totalCnt - _bundleInfo.hasDone - _bundleInfo.waitingList.Count;

		for (int i = 0, n = Math.Min(TaskCountPerTime,
			_bundleInfo.totalCnt - _bundleInfo.hasDone) - hasDoneAndRunning; i < n; ++i)
		{
			string bundlePath = _bundleInfo.waitingList[0];
			_bundleInfo.waitingList.RemoveAt(0);
			string localPath = CombineInRoot(strPatchRoot, bundlePath);
			string downloadPath = DaldarelGlobal.GetResPath(bundlePath);
			// Every queued name came from CollectPatch, which added it to dictPatchNewMd5 at the
			// same time.
			PatchCacheItem item = dictPatchNewMd5[bundlePath];
			int session = DLC.Inst.ApplyDlc(downloadPath, localPath, item.hash, DLC.PriorityTask.High);
			_bundleInfo.dlTasks[session] = localPath;
		}
	}

	/// <summary>
	/// DLC read callback; adds to statCount, which StatSpeed drains.
	/// </summary>
	private void OnDownloadCount(int session, int count)
	{
		statCount += count;
	}

	/// <summary>
	/// Updates speedStr at most once per second from statCount, read as bytes. 2,621,440 bytes over
	/// 1000 ms is 2.5, shown as 2.50m/s. 512,000 bytes is under 1 MB/s, so it is recomputed as 500
	/// and shown as 500.00k/s. A rate near zero leaves the text empty.
	/// </summary>
	private void StatSpeed()
	{
		double tDiff = (DateTime.Now - lastPrintTime).TotalMilliseconds;
		if (tDiff < 1000)
		{
			return;
		}

		int curCnt = statCount;
		statCount = 0;

		double cnt = 1d * curCnt / 1024 / 1024 / (tDiff / 1000);
		const string KB = "{0:#0.00}m/s";
		if (cnt < 1) // less than 1m/s
		{
			cnt = 1d * curCnt / 1024 / (tDiff / 1000);
			string format = KB;
			format = format.Replace("m/s", "k/s");
			speedStr = "";
			if (cnt > 0.000001)
			{
				speedStr = string.Format(format, cnt);
			}
		}
		else
		{
			speedStr = "";
			if (cnt > 0.000001)
			{
				speedStr = string.Format(KB, cnt);
			}
		}

		lastPrintTime = DateTime.Now;
	}

	/// <summary>
	/// Queues dirtyBundles through DLC and waits frame by frame until all finish or one fails,
	/// showing percentage, count and speed. With no bundles the loop is skipped, so its division
	/// never sees a zero total. Callbacks are removed on both exits, and the hash cache is written
	/// only after every bundle succeeds.
	/// </summary>
	private IEnumerator DownloadPatchBundle(Action<double> progCb)
	{
		UnityLine.Invoke("[checkres] download bundle begin!");
		LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.Res;
		CheckResAB.curState = CheckResAB.State.FetchPatch;
		bundleInfo = new BundleTaskInfo();
		bundleInfo.totalCnt = dirtyBundles.Count;
		bundleInfo.waitingList = dirtyBundles;

		CheckAndStartDownloadTask(bundleInfo);

		if (bundleInfo.totalCnt > 0)
		{
			DLC.Inst.AddEventCb(OnDownload);
			DLC.Inst.AddReadEventCb(OnDownloadCount);
		}

		while (!bundleInfo.isError && bundleInfo.hasDone != bundleInfo.totalCnt)
		{
			progCb(1d * bundleInfo.hasDone / bundleInfo.totalCnt);
			StatSpeed();

			double process = (double) bundleInfo.hasDone / (double) bundleInfo.totalCnt;
			string title = string.Format("{0} {1}({2}) {3}\n", LangMgr.GetLang(LangMgr.LangTable.DownloadingResPkg), 
				process.ToString("0.0%"), bundleInfo.hasDone + "/" + bundleInfo.totalCnt, speedStr);
			LoadingProgress.Progress.TipsText = title;
			yield return null;
		}

		if (bundleInfo.isError)
		{
			DLC.Inst.RemoveEventCb(OnDownload);
			DLC.Inst.RemoveReadEventCb(OnDownloadCount);
			throw new ProcessBreak(string.Format("DownloadPatchBundle bundle failed!"));
		}

		DLT.Instance.DumpStopwatch();
		DLC.Inst.RemoveEventCb(OnDownload);
		DLC.Inst.RemoveReadEventCb(OnDownloadCount);
		progCb(1.0);

		// Cleared before the cache write so any late DLC callback returns early.
		bundleInfo = null;
		ABFileManagerPatch.Instance.WritePatchCacheFile(dictPatchNewMd5);

		UnityLine.Invoke("[checkres] download bundle end!");
		yield return null;
	}

	/// <summary>
	/// Signature of each bundle check: isExist tells whether this source knows the node, isExpired
	/// whether its copy is outdated, and takeARest above 0 makes CollectPatch yield sooner.
	/// </summary>
	private delegate void CheckBundleFunc(ABConfig.ABNodeBase node, ref int takeARest, out bool isExist, out bool isExpired);

	/// <summary>
	/// State of one bundle download run, shared between the coroutine and the DLC callbacks:
	/// totals, queue, error flag and the map from session to local path.
	/// </summary>
	private class BundleTaskInfo
	{
		public int totalCnt;
		public int hasDone;
		public bool isError;
		public List<string> waitingList;
		public Dictionary<int, string> dlTasks = new Dictionary<int, string>();

		public BundleTaskInfo()
		{
			isError = false;
			hasDone = 0;
			totalCnt = 0;
		}
	}

	/// <summary>
	/// Seeds the check list with the App and LuaDLC checks; Init later inserts the Patch and Remote
	/// checks around them.
	/// </summary>
	public CheckResDownloadManager()
	{
		List<CheckBundleFunc> list = new List<CheckBundleFunc>();
		list.Add(new CheckBundleFunc(ABFileManagerApp.Instance.CheckBundle));
		list.Add(new CheckBundleFunc(ABFileManagerLuaDLC.Instance.CheckBundle));
		BundleCheckFuncs = list;
		speedStr = "";
	}
}
