/*
 * Queues asset load jobs and runs at most m_loadingAssetMax of them at once as ResLoader
 * coroutines. AddAssetTask appends a job and pumps the queue. Each coroutine asks
 * ABLoaderBundleTask for an async load from the job's first bundle, then passes the asset to the
 * loaded callback or passes the job to the error handler, both stored by Init. OnFinishLoadAsset
 * frees a slot when a coroutine ends, but queued jobs start again only on the next AddAssetTask or
 * UpdateAssetTask call.
 */
using System;
using System.Text;
using daldarel.res;
using System.IO;
using daldarel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class ABLoaderAssetTask {

    private static ABLoaderAssetTask instance;
    public static ABLoaderAssetTask Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new ABLoaderAssetTask();
            }
            return instance;
        }
    }

    private ABLoader m_master;

    private Action<ABLoader.LoadingQueueJob, Object> m_loadedCb;
    private Action<ABLoader.LoadingQueueJob> m_errorHandler;

    /// <summary>
    /// Init must run before any job starts, because the coroutine uses the master and callbacks
    /// stored here. The optional config holds key=value lines. Lines that do not split into exactly
    /// two fields are ignored, and a non-integer value makes int.Parse throw.
    /// </summary>
    public void Init(ABLoader master, Action<ABLoader.LoadingQueueJob, Object> cb, Action<ABLoader.LoadingQueueJob> errorHandler)
    {
        m_master = master;

        m_loadedCb = cb;
        m_errorHandler = errorHandler;

        string path = ResUtils.GetGoodPathForWrite("abloader_asset_cfg");
        if (File.Exists(path))
        {
            string[] lines = LuaUtils.ReadFileAllLines("abloader_asset_cfg");
            foreach (string line in lines)
            {
                string[] fields = line.Split('=');
                if (fields.Length == 2)
                {
                    string key = fields[0];
                    string value = fields[1];
                    if (key == "loadingAssetMax")
                    {
                        m_loadingAssetMax = int.Parse(value);
                        Log("ABLoaderBundleTask loadingBundleMax:" + m_loadingAssetMax);
                    }
                }
            }
        }

        Log("ABLoaderAssetTask Init done!!"); 
    }

    public int LoadingAssetCount
    {
        get { return m_loadingAssetCount; }
    }

    class AssetTask
    {
        public ABLoader.LoadingQueueJob job;
    };

    private List<AssetTask> m_assetTasks = new List<AssetTask>();

    private int m_loadingAssetMax = 5;


    public static bool logDebug = true;

    public void AddAssetTask(ABLoader.LoadingQueueJob job)
    {
        if(logDebug)
        {
            Log(string.Format("the asset:{0} begin to load", job.assetPath));
        }

        AssetTask info = new AssetTask();
        info.job = job;
        m_assetTasks.Add(info);
        // The job is marked Doing while still queued, not only when its coroutine starts.
        job.instState = ABLoader.AssetInstState.Doing;
        UpdateAssetTask();
    }

    private int m_loadingAssetCount = 0;

    /// <summary>
    /// Called by ResLoader when a coroutine ends. It only frees a slot and does not start the next
    /// queued job.
    /// </summary>
    public void OnFinishLoadAsset(IEnumerator r)
    {
        m_loadingAssetCount--;
    }

    public void UpdateAssetTask()
    {
        // Jobs are taken first in, first out. For example, with a limit of 5 and 3 running, at
        // most 2 queued jobs start in this call.
        while (m_loadingAssetCount < m_loadingAssetMax)
        {
            if (m_assetTasks.Count == 0)
                break;

            AssetTask assetTask = m_assetTasks[0];
            m_assetTasks.RemoveAt(0);

            m_loadingAssetCount++;
            ResLoader.Instance.StartAsyncLoad(_LoadAssetAsync(assetTask.job), assetTask.job.assetPath, OnFinishLoadAsset);
        }
    }

    private IEnumerator _LoadAssetAsync(ABLoader.LoadingQueueJob job)
    {
        // 加载这个asset之前,先检查一下是否被已经被加载了!!
        // 加载资源有很多时间是可以被节省的.在LoadingAssetTask列表里面加上检查,判断是否已经被加载了!!
        if (m_master.IsAssetLoaded(job.assetPath))
        {
            // In this case the loaded callback receives a null asset, whereas the failure paths
            // below call the error handler instead.
            m_loadedCb(job, null);
            yield break;
        }

        // Only bundles[0] is asked for the asset. If that bundle is not loaded,
        // LoadAssetAsyncFromBundle returns null and the job goes to the error handler.
        string[] bundles = job.assetInfo.abInfo.bundles;

        string bundleName = bundles[0];

        string fullPath = ABLoaderAssetTask.GetAssetFullPath(job.assetInfo.abRes.path, job.assetInfo.abRes.ext);
        AssetBundleRequest op = ABLoaderBundleTask.Instance.LoadAssetAsyncFromBundle(bundleName, fullPath);
        if (op == null)
        {
            Log(string.Format("[ABLoaderAssetTask] _LoadAssetAsync {0} failed because of bundle {1}", fullPath, bundleName));
            m_errorHandler(job);
            yield break;
        }

        yield return op;

        // 检查一下session是不是变化了，如果变化了，就释放已加载的asset
        if (job.session != m_master.Session)
        {
            Log(string.Format("[_LoadAssetAsync] session change: {0}", fullPath));
            if (op.asset)
                Resources.UnloadAsset(op.asset);

            yield break;
        }

        // A request that completes without an asset, such as one whose path is not inside the
        // bundle, is reported and sent to the error handler.
        if (op.asset)
        {
            m_loadedCb(job, op.asset);
        }
        else
        {
            ABLoader.ReportError(string.Format("[_LoadAssetAsync] FAILED Load [{0}] From Bundle[{1}] suggest:fix", fullPath, bundleName));
            m_errorHandler(job);
            yield break;
        }
    }

    /// <summary>
    /// Builds the name passed to the bundle load; for example, path ui/main and ext .prefab give
    /// Assets/Resources/ui/main.prefab.
    /// </summary>
    public static string GetAssetFullPath(string path, string ext)
    {
        return string.Format("Assets/Resources/{0}{1}", path, ext);
    }

    public static void Log(string str)
    {
        daldarel.Service.Log.UnityLine(string.Format("[ABLoader]{0}", str));
    }

    /// <summary>
    /// Drops only queued jobs. Coroutines already started keep running, and m_loadingAssetCount is
    /// not reset.
    /// </summary>
    public void Clear()
    {
        m_assetTasks.Clear();
    }

    public string Dump()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("----------------------  ABLoaderAssetTask --------------------");
        foreach (AssetTask info in m_assetTasks)
        {
            sb.AppendLine(info.job.ToString());
        }

        return sb.ToString();
    }
}
