/*
 * Owns the loaded AssetBundles, keyed by bundle name, each with a count of the distinct asset
 * paths that depend on it. Init downloads and synchronously loads the common bundles and gives
 * them a large starting count. Other bundles arrive through LoadBundleSync, or through
 * AddBundleTask, which queues jobs and runs at most m_loadingBundleMax async loads as ResLoader
 * coroutines. AddBundleRef and SubBundleRef change the counts per asset, and TryUnload releases a
 * bundle only at zero or below. LoadAssetFromBundle and LoadAssetAsyncFromBundle return null for
 * bundles that are not loaded.
 */
using static daldarel.res.ABConfig;
using daldarel.res;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
using System.Text.RegularExpressions;
using daldarel;
using System.Collections;

public class ABLoaderBundleTask {

    private static ABLoaderBundleTask instance;
    public static ABLoaderBundleTask Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new ABLoaderBundleTask();
            }
            return instance;
        }
    }

    private ABLoader m_master;

    /// <summary>
    /// An entry can exist with a null bundle, because AddBundleRef and LoadBundleSync create
    /// entries before a bundle is loaded. This is why IsBundleLoaded checks both the key and the
    /// bundle.
    /// </summary>
    private Dictionary<string, BundleItem> m_name2bundle = new Dictionary<string, BundleItem>();
    /// <summary>
    /// Names queued or in flight for async load. A name is added in AddBundleTask and removed when
    /// its async request completes, whatever the outcome.
    /// </summary>
    private HashSet<string> m_loadingBundles = new HashSet<string>();

    private List<BundleTask> m_bundleTasks = new List<BundleTask>();

    private Action<string> m_loadedCb;
    private Action<string> m_errorHandler;

    private class BundleItem
    {
        public AssetBundle bundle;

        /// <summary>
        /// Changes only together with depAssets in AddBundleRef and SubBundleRef, so adding the
        /// same asset twice counts once. Common bundles from Init start at a large value with no
        /// dependents.
        /// </summary>
        public int refCnt;
        public HashSet<string> depAssets = new HashSet<string>();
        public Dictionary<long, int> pathIdRef = new Dictionary<long, int>();

        public override string ToString()
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("refCnt:" + refCnt);

            List<string> tmp = new List<string>();
            tmp.AddRange(depAssets);
            b.AppendLine("depend by asset:\n\t" + string.Join("\n\t", tmp.ToArray()));

            return b.ToString();
        }
    };

    /// <summary>
    /// Init must run before async loads, because the coroutine compares sessions through the master
    /// and uses the callbacks stored here. The config file uses the same key=value format as the
    /// asset task's. Common bundles are downloaded synchronously first so their files exist. If any
    /// of them fails to load, the error is reported and Init returns at once, leaving the remaining
    /// common bundles unloaded.
    /// </summary>
    public void Init(ABLoader master, Action<string> loadedCb, Action<string> errorHandler)
    {
        m_master = master;

        m_loadedCb = loadedCb;
        m_errorHandler = errorHandler;
        
        string[] bundleNamesNeedLoad = daldarel.res.ABConfig.commonBundles;

        string path = ResUtils.GetGoodPathForWrite("abloader_bundle_cfg");
        if (File.Exists(path))
        {
            string[] lines = LuaUtils.ReadFileAllLines("abloader_bundle_cfg");
            foreach (string line in lines)
            {
                string[] fields = line.Split('=');
                if (fields.Length == 2)
                {
                    string key = fields[0];
                    string value = fields[1];
                    if (key == "loadingBundleMax")
                    {
                        m_loadingBundleMax = int.Parse(value);
                        Log("ABLoaderBundleTask loadingBundleMax:" + m_loadingBundleMax);
                    }
                }
            }
        }

        ABDownloadManager.Instance.DownloadBundlesSync(bundleNamesNeedLoad);

        foreach (string name in bundleNamesNeedLoad)
        {
            ABInfo abInfo = ABConfig.GetABInfo(name);

            AssetBundle bundle = AssetBundle.LoadFromFile(abInfo.path.filePath, 0, abInfo.path.offset);
            if (!bundle)
            {
                ReportError(string.Format("![ABLoader] <FAILED!> bundle {0}", abInfo.path.filePath));
                return;
            }

            // TryUnload releases only at a count of zero or below, so this large starting count
            // keeps ordinary reference counting from unloading these bundles.
            m_name2bundle[abInfo.name] = new BundleItem {bundle = bundle, refCnt = 99999 };
        }

        Log("ABLoaderBundleTask Init done!!");
    }

    /// <summary>
    /// Indexes the map directly, so it throws KeyNotFoundException when no entry exists under this
    /// name, for example if Init returned early.
    /// </summary>
    public AssetBundle GetShaderBundle()
    {
        string name = ABConfig.shaderBundleName;
        return m_name2bundle[name].bundle;
    }

    public AssetBundle GetFontBundle()
    {
        string name = ABConfig.fontBundleName;
        return m_name2bundle[name].bundle;
    }

    public int GetBundleCnt()
    {
        return m_name2bundle.Count;
    }

    /// <summary>
    /// Returns null for a bundle that is not loaded. The first log means no entry exists; the
    /// second means an entry exists, such as one created only by AddBundleRef, but its bundle is
    /// not loaded yet.
    /// </summary>
    public UnityEngine.Object LoadAssetFromBundle(string bundleName, string assetPath)
    {
        if (!IsBundleLoaded(bundleName))
        {
            if (!m_name2bundle.ContainsKey(bundleName))
            {
                Log(string.Format("[ABLoaderBundleTask] LoadAssetFromBundle bundle:{0} not loaded!", bundleName));
            }
            else if (m_name2bundle[bundleName].bundle == null)
            {
                Log(string.Format("[ABLoaderBundleTask] LoadAssetFromBundle bundle2:{0} not loaded!", bundleName));
            }
            return null;
        }

        return m_name2bundle[bundleName].bundle.LoadAsset(assetPath);
    }

    public AssetBundleRequest LoadAssetAsyncFromBundle(string bundleName, string assetPath)
    {
        if (!IsBundleLoaded(bundleName))
        {
            if (!m_name2bundle.ContainsKey(bundleName))
            {
                Log(string.Format("[ABLoaderBundleTask] LoadAssetAsyncFromBundle bundle:{0} not loaded!", bundleName));
            }
            else if (m_name2bundle[bundleName].bundle == null)
            {
                Log(string.Format("[ABLoaderBundleTask] LoadAssetAsyncFromBundle bundle2:{0} not loaded!", bundleName));
            }
            return null;
        }

        return m_name2bundle[bundleName].bundle.LoadAssetAsync(assetPath);
    }

    public int LoadingBundleCount
    {
        get { return m_loadingBundleCount; }
    }

    class BundleTask
    {
        public ABLoader.LoadingQueueJob job;
        public int idx;
    };
    private int m_loadingBundleMax = 8;

    public static bool logDebug = true;

    /// <summary>
    /// idx selects which of the job's bundles to load. The name is marked as loading before the
    /// queue is pumped, so IsBundleLoading is already true while the task is waiting.
    /// </summary>
    public void AddBundleTask(ABLoader.LoadingQueueJob job, int idx)
    {
        BundleTask task = new BundleTask();
        task.job = job;
        task.idx = idx;
        m_bundleTasks.Add(task);

        string bundleName = job.assetInfo.abInfo.bundles[idx];
        m_loadingBundles.Add(bundleName);

        UpdateBundleTask();
    }

    private int m_loadingBundleCount = 0;

    /// <summary>
    /// Called by ResLoader when a bundle coroutine ends. It frees a slot but does not start the
    /// next queued task.
    /// </summary>
    public void OnFinishLoadBundle(IEnumerator r)
    {
        m_loadingBundleCount--;
    }

    public void UpdateBundleTask()
    {
        // Tasks are taken first in, first out. For example, with a limit of 8 and 8 running,
        // nothing starts until OnFinishLoadBundle frees a slot and this method runs again.
        while (m_loadingBundleCount < m_loadingBundleMax)
        {
            if (m_bundleTasks.Count == 0)
                break;

            BundleTask task = m_bundleTasks[0];
            m_bundleTasks.RemoveAt(0);

            m_loadingBundleCount++;
            var bundleName = task.job.assetInfo.abInfo.bundles[task.idx];
            ResLoader.Instance.StartAsyncLoad(_LoadBundleAsync(task.job, task.idx), bundleName, OnFinishLoadBundle);
        }
    }


    /// <summary>
    /// Returns true at once if the bundle is already loaded. Otherwise it loads into the existing
    /// entry, keeping counts added earlier, or into a new one. On failure it returns false, and the
    /// entry stays in the map with no bundle, which IsBundleLoaded reports as not loaded.
    /// </summary>
    public bool LoadBundleSync(string bundleName)
    {
        if (!IsBundleLoaded(bundleName))
        {
            BundleItem item = null;
            if (!m_name2bundle.TryGetValue(bundleName, out item))
            {
                item = new BundleItem();
                m_name2bundle[bundleName] = item;
            }

            ABInfo abInfo = ABConfig.GetABInfo(bundleName);
            try
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(abInfo.path.filePath, 0, abInfo.path.offset);
			    if (bundle == null)
			    {
				    Log(string.Format("[ABLoaderBundleTask] LoadBundleSync failed!! {0} {1} {2} bundle is null!", bundleName, abInfo.path.filePath, abInfo.path.offset));
				    return false;
			    }

                item.bundle = bundle;
            }
            catch(Exception ex)
            {
                Log(string.Format("[ABLoaderBundleTask] LoadBundleSync failed!! {0} {1} {2} {3}", bundleName, abInfo.path.filePath, abInfo.path.offset, ex.Message));
				return false;
            }
        }

        return true;
    }


    private IEnumerator _LoadBundleAsync(ABLoader.LoadingQueueJob job, int idx)
    {
        string bundleName = job.assetInfo.abInfo.bundles[idx];
        ABInfo abInfo = ABConfig.GetABInfo(bundleName);

        if(logDebug)
        {
            Log("start load bundle " + bundleName + " total:" + m_loadingBundleCount);
        }

        AssetBundleCreateRequest op = AssetBundle.LoadFromFileAsync(abInfo.path.filePath, 0, abInfo.path.offset);
        yield return op;

        // Removed before the checks below, so a stale or failed load does not leave the name
        // marked as loading.
        m_loadingBundles.Remove(bundleName);

        // When the master's session no longer matches the job's, the new bundle is unloaded
        // together with its objects and no callback runs.
        if (job.session != m_master.Session)
        {
            Log(string.Format("[_LoadBundleAsync] session change: {0}", abInfo.path.filePath));
            if (op.assetBundle)
                op.assetBundle.Unload(true);
            yield break;
        }

        // This fails only when the request produced nothing and the bundle has not been loaded by
        // another path meanwhile. Unity returns no bundle when the same bundle is already loaded,
        // for example by LoadBundleSync, and that case still counts as success below.
        if (!op.assetBundle && !IsBundleLoaded(bundleName))
        {
            ReportError(string.Format("<FAILED> load bundle from apk: id[{0}]", job.id) + "->" + string.Format("bundle[{0} {1} {2}] suggest:fix", bundleName, abInfo.path.filePath, abInfo.path.offset));
            m_errorHandler(bundleName);
            yield break;
        }

        if (op.assetBundle)
        {
            m_name2bundle[bundleName].bundle = op.assetBundle;
            if(logDebug)
            {
                Log("loaded bundle " + bundleName);
            }
        }
        else
        {
            Log("[ABLoaderBundleTask] _LoadBundleAsync maybe assetbundle has been loaded by sync!" + IsBundleLoaded(bundleName));
        }

        // Reached only when the bundle is available, whether from this request or from an earlier
        // load.
        m_loadedCb(bundleName);
    }

    public bool IsBundleLoaded(string bundleName)
    {
        return m_name2bundle.ContainsKey(bundleName) && (m_name2bundle[bundleName].bundle != null); 
    }

    public bool IsBundleLoading(string bundleName)
    {
        return m_loadingBundles.Contains(bundleName);
    }

    /// <summary>
    /// Adds this asset as a dependent of every bundle its config lists, creating empty entries so
    /// that counts can exist before the bundle loads. Calling it again for the same asset changes
    /// nothing.
    /// </summary>
    public void AddBundleRef(string assetPath)
    {
        ABInfo abInfo = ABConfig.GetAssetInfo(assetPath).abInfo;
        foreach (string name in abInfo.bundles)
        {
            BundleItem item = null;
            if (!m_name2bundle.TryGetValue(name, out item))
            {
                item = new BundleItem();
                m_name2bundle[name] = item;
            }

            if (!item.depAssets.Contains(assetPath))
            {
                item.refCnt++;
                item.depAssets.Add(assetPath);
            }
        }
    }

    /// <summary>
    /// A bundle's count drops only if this asset was recorded for it, so repeated calls cannot push
    /// counts below the number of real dependents. Nothing is unloaded here; TryUnload must be
    /// called separately. Lookup failures are reported rather than thrown.
    /// </summary>
    public void SubBundleRef(string assetPath)
    {
        try
        {
            string[] bundles = ABConfig.GetAssetInfo(assetPath).abInfo.bundles;
            int i = bundles.Length - 1;
            while (i >= 0)
            {
                string bundleName = bundles[i];

                BundleItem item = null;
                if (m_name2bundle.TryGetValue(bundleName, out item))
                {
                    if (item.depAssets.Contains(assetPath))
                    {
                        item.depAssets.Remove(assetPath);
                        item.refCnt--;
                    }
                }

                i--;
            }
        }
        catch (Exception ex)
        {
            ReportError($"sub bundle ref failed: {assetPath} \t {ex}");
        }
    }

    public static void Log(string str)
    {
        daldarel.Service.Log.UnityLine(string.Format("[ABLoader]{0}", str));
    }

    public static void ReportError(string msg)
    {
        ABLoader.ReportError(msg);
    }

    /// <summary>
    /// Unload(true) also destroys objects loaded from the bundle. The entry is removed as well, so
    /// a later load starts with a fresh entry and a count of zero.
    /// </summary>
    public void TryUnload(string bundleName)
    {
        BundleItem item = null;
        if (m_name2bundle.TryGetValue(bundleName, out item))
        {
            if (item.refCnt <= 0)
            {
                Log("[UNLOAD BUNDLE]:" + bundleName);
                if (item.bundle != null)
                {
                    item.bundle.Unload(true);
                }
                m_name2bundle.Remove(bundleName);
            }
        }
        else
        {
            Log("[ABLoaderBundleTask] TryUnload can not find loaded bundle:" + bundleName);
        }
    }

    /// <summary>
    /// Unload(false) keeps objects already loaded from the bundles alive. Every entry is dropped,
    /// including the common bundles from Init and any reference counts.
    /// </summary>
    public void UnloadAllBundle()
    {
        foreach (var kv in m_name2bundle)
        {
            if (kv.Value.bundle != null)
            {
                kv.Value.bundle.Unload(false);
            }
        }
        m_name2bundle.Clear();
    }

    /// <summary>
    /// Coroutines already started keep running, and m_loadingBundleCount is not reset.
    /// </summary>
    public void Clear()
    {
        m_loadingBundles.Clear();
        UnloadAllBundle();
        m_bundleTasks.Clear();
    }


    public string Dump()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("----------------------  ABLoaderBundleTask --------------------");
        int unuseCnt = 0;
        List<string> keys = new List<string>();
        foreach(KeyValuePair<string, BundleItem> pair in m_name2bundle)
        {
            if (pair.Value.refCnt <= 0)
            {
                unuseCnt++;
            }

            keys.Add(pair.Key);
        }

        keys.Sort();
        // The greedy capture takes everything before the last underscore and needs at least two
        // characters. For example, ui_main_panel gives category ui_main, while a_b does not match
        // and counts as its own category.
        var parttern = new Regex("([a-z,A-Z,0-9].+)_.+");
        Dictionary<string,int> counter = new Dictionary<string,int>();
        foreach(var key in keys)
        {
            string cate = key;
            if(parttern.IsMatch(key))
            {
                cate = parttern.Match(key).Groups[1].Value;
            }

            int val;
            if(!counter.TryGetValue(cate, out val))
            {
                val = 0;
                counter[cate] = val;
            }

            counter[cate] = ++val;
        }

        
        List<string> ccate = new List<string>();
        ccate.AddRange(counter.Keys);
        ccate.Sort();

        // This total counts every entry, including entries with no loaded bundle and those whose
        // count is zero.
        sb.AppendLine("total in used bundle:" + m_name2bundle.Count);
        sb.AppendLine("total in waiting release bundle:" + unuseCnt);
        sb.AppendLine("bundle in category:");
        foreach(var c in ccate)
        {
            sb.AppendLine("\t" + c + ":" + counter[c]);
        }
        sb.AppendLine();

        foreach(var key in keys)
        {
            var item = m_name2bundle[key];
            sb.AppendLine("bundle:" + key);
            sb.AppendLine(item.ToString());
        }

        sb.AppendLine();

        List<string> loadingBundle = new List<string>();
        loadingBundle.AddRange(m_loadingBundles);
        sb.AppendLine("loading bundle:" + string.Join(",", loadingBundle.ToArray()));

        return sb.ToString();
    }
}
