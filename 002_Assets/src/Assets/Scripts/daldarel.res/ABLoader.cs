/*
 * Loads assets and scenes from asset bundles by tracking each request as a job in a linked-list
 * queue, with the jobs of one request grouped into a batch that reports once. A job is created and
 * queued, its bundles are downloaded, then the bundle task loads each bundle and the job
 * subscribes to bundles still in flight; once every bundle is loaded the job moves to the asset
 * task or a scene-loading coroutine, and is marked Done when that finishes. CheckForLoaderStatus
 * then removes Done jobs and closes their batches. A static session counter, bumped by ClearAll,
 * lets late scene loads from before a reset be ignored. Init must run first, because it wires the
 * task callbacks and the per-tick pump.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Object = UnityEngine.Object;

namespace daldarel.res
{
    public class ABLoader : ILoader
    {
        /// <summary>
        /// Callers check this flag before logging verbose progress; Log itself always writes.
        /// </summary>
        public static bool logDebug = true;
        public static void Log(string str)
        {
            daldarel.Service.Log.UnityLine(string.Format("[ABLoader]{0}", str));
        }

        public static void ReportError(string msg)
        {
            ABConfig.ReportError("[ABLoader] " + msg);
        }

        /// <summary>
        /// Session counter shared by all loaders; each job copies it at creation, and ClearAll
        /// increments it so coroutines started earlier can tell they are stale.
        /// </summary>
        static int GSession = 1;

        /// <summary>
        /// Path of the scene last loaded in single mode; its bundle references are released when a
        /// different single scene finishes loading.
        /// </summary>
        private string m_mainSceneName;
        public int Session { get { return GSession; } }

        static string SHADER_PATH_FORMAT = "Assets/Rawdata/Shaders/{0}.shader";
        static string FONT_PATH_FORMAT = "Assets/Resources/{0}.ttf";

        /// <summary>
        /// Scenes loaded additively; all of them are unloaded when a non-additive level load
        /// starts.
        /// </summary>
        private List<string> m_loadedScene = new List<string>();

        /// <summary>
        /// Bundle name to the jobs waiting for it; an entry is removed as soon as that bundle
        /// finishes or fails.
        /// </summary>
        private Dictionary<string, List<LoadingQueueJob>> bundleEvents = new Dictionary<string, List<LoadingQueueJob>>();

        /// <summary>
        /// Scratch list reused by PreloadAssetsAsync and PreloadAsset to hand paths to LoadAssets,
        /// which reads it at once.
        /// </summary>
        private List<string> tmpListString = new List<string>();

        //资源加载任务
        public class LoadingQueueJob
        {
            public int id;
            public ABConfig.AssetInfo assetInfo;
            public string assetPath;
            /// <summary>
            /// Set to the bundle count of the asset; DoBeginAsyncLoad only tests whether it is zero
            /// to skip downloading.
            /// </summary>
            public int waitingCnt;
            public AssetInstState instState;
            public bool isLevel;
            public bool additiveLevel;
            public Action<string> onResLoaded;
            /// <summary>
            /// Copy of GSession taken when the job is created.
            /// </summary>
            public int session;
            public int downloadBundlesTaskId;
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("id-" + id);
                builder.AppendLine("assetPath-" + assetPath);
                builder.AppendLine("assetInfo-" + assetInfo.ToString());
                builder.AppendLine("isLevel-" + isLevel);
                builder.AppendLine("instState-" + instState);

                return builder.ToString();
            }
        }

        class AssetItem
        {
            public string path;
            public string ext;
            public ABConfig.AssetInfo cfg;
        }

        public ABLoader()
        {
        }

        /// <summary>
        /// Hooks this loader's callbacks into the two task singletons, then installs a pump that
        /// advances bundle tasks before asset tasks on each check.
        /// </summary>
        public override void Init()
        {
            Log("Init");
            ABLoaderAssetTask.Instance.Init(this, OnAssetLoaded, OnAssetError);
            ABLoaderBundleTask.Instance.Init(this, OnBundleLoaded, OnBundleError);
            ResLoader.Instance.checkFunc = () =>
            {
                ABLoaderBundleTask.Instance.UpdateBundleTask();
                ABLoaderAssetTask.Instance.UpdateAssetTask();
            };

            base.Init();
            mInited = true;
        }

        /// <summary>
        /// Scratch list of jobs built by LoadAssets; batches copy the jobs out, so clearing it on
        /// the next call does not affect queued work.
        /// </summary>
        private List<LoadingQueueJob> tmpList = new List<LoadingQueueJob>();

        /// <summary>
        /// Registers a job to be re-checked when the bundle finishes; the same job is added at most
        /// once per bundle.
        /// </summary>
        void AddBundleEvent(string bundleName, LoadingQueueJob job)
        {
            List<LoadingQueueJob> jobs;
            if (!bundleEvents.TryGetValue(bundleName, out jobs))
            {
                jobs = new List<LoadingQueueJob>();
                bundleEvents[bundleName] = jobs;
            }
            if (!jobs.Contains(job))
            {
                jobs.Add(job);
            }
        }
        /// <summary>
        /// Re-checks each waiting job; a job still missing other bundles stays No and is also
        /// listed under those bundles, so it is checked again when they finish.
        /// </summary>
        void OnBundleLoaded(string bundleName)
        {
            if (bundleEvents.ContainsKey(bundleName))
            {
                foreach (var job in bundleEvents[bundleName])
                {
                    CheckForWaitingAsset(job);
                }
                bundleEvents.Remove(bundleName);
            }
        }
        /// <summary>
        /// Fails every job waiting on the bundle, which still closes their batches so callbacks
        /// fire.
        /// </summary>
        void OnBundleError(string bundleName)
        {
            try
            {
                if (bundleEvents.ContainsKey(bundleName))
                {
                    foreach (var job in bundleEvents[bundleName])
                    {
                        OnErrorLoadingJob(job, string.Format("[ABLoader] OnBundleError {0}", job.assetPath));
                    }
                    bundleEvents.Remove(bundleName);
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Several jobs can target the same path, so only the first loaded object is stored in the
        /// cache; every job is still marked Done and the queue is re-checked.
        /// </summary>
        void OnAssetLoaded(LoadingQueueJob job, Object asset)
        {
            if (!this.IsAssetLoaded(job.assetPath))
            {
                base.OnAssetLoaded(job.assetPath, asset);
            }

            job.instState = AssetInstState.Done;
            this.CheckForLoaderStatus();
        }
        /// <summary>
        /// The job is failed only if it is still in the queue; after ClearAll or an earlier error
        /// it is no longer there and nothing happens.
        /// </summary>
        void OnAssetError(LoadingQueueJob job)
        {
            try
            {
                var check = m_loadingQueue.First;
                while (check != null)
                {
                    var now = check;
                    // Next is read before the job is handled, because OnErrorLoadingJob removes
                    // the node.
                    check = now.Next;
                    var jobNow = now.Value;
                    if (jobNow == job)
                    {
                        OnErrorLoadingJob(job, string.Format("[ABLoader] OnAssetError {0}", job.assetPath));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        }
        /// <summary>
        /// Drops pending bundle waits and task work, and removes the pump; Init must be called
        /// again before loading.
        /// </summary>
        public override void ClearAll()
        {
            bundleEvents.Clear();
            ABLoaderBundleTask.Instance.Clear();
            ABLoaderAssetTask.Instance.Clear();
            // Bumping the session makes any scene coroutine already running stop before it marks
            // its job Done.
            GSession++;
            base.ClearAll();
            ResLoader.Instance.checkFunc = null;
            mInited = false;
            Log("ClearAll");
        }

        public override bool IsPrefabExist(string path)
        {
            // Config lookups use lowercase keys, so paths are normalized first.
            path = UniqueString.ToLower(path);
            return ABConfig.HasAsset(path);
        }

        public override bool IsFileExist(string path, string type)
        {
            path = UniqueString.ToLower(path);
            return ABConfig.HasAsset(path);
        }

        public override UnityEngine.Shader DoLoadShader(string path, string name)
        {
            var shaderBundle = ABLoaderBundleTask.Instance.GetShaderBundle();
            var shaderName = ABConfig.shaderBundleName;
            // For example, path "ui/default" becomes "Assets/Rawdata/Shaders/ui/default.shader",
            // which is read from the shared shader bundle.
            string assetPath = string.Format(SHADER_PATH_FORMAT, path);
            return shaderBundle.LoadAsset<UnityEngine.Shader>(assetPath);
        }
        public static string FontAssetPath
        {
            // Builds "Assets/Resources/<FontPath>.ttf", the key used to read the font from the
            // font bundle.
            get { return string.Format(FONT_PATH_FORMAT, ILoader.FontPath); }
        }
        public override UnityEngine.Font GetFont()
        {
            return ABLoaderBundleTask.Instance.GetFontBundle().LoadAsset<UnityEngine.Font>(FontAssetPath);
        }

        public override int GetBundleCnt()
        {
            return ABLoaderBundleTask.Instance.GetBundleCnt();
        }

        /// <summary>
        /// Appends to errList each bundle of the named entry that the download manager still needs
        /// to fetch; an unknown name adds nothing.
        /// </summary>
        public override void CheckDlcBundle(string name, List<string> errList)
        {
            if (ABConfig.GetABInfo(name) == null)
            {
                return;
            }
            foreach (var bundle in ABConfig.GetABInfo(name).bundles)
            {
                if (ABDownloadManager.Instance.IsNeedDownload(bundle))
                {
                    errList.Add(bundle);
                }
            }
        }

        /// <summary>
        /// Appends each bundle of the entry whose file is missing on disk, looking up every
        /// bundle's own info for its file path.
        /// </summary>
        public override void CheckBundleValid(string path, List<string> errList)
        {
            if (ABConfig.GetABInfo(path) == null)
            {
                return;
            }
            foreach (var bundle in ABConfig.GetABInfo(path).bundles)
            {
                if (!System.IO.File.Exists(ABConfig.GetABInfo(bundle).path.filePath))
                {
                    errList.Add(bundle);
                }
            }
        }

        /// <summary>
        /// Loads a scene through the job queue. An invalid scene still gets an empty Done job, so
        /// the level-loaded event for id fires and the caller can continue.
        /// </summary>
        public override void LoadLevelAsync(int id, string sceneName, bool additive)
        {
            if (!CheckAssetPathValid(sceneName, true))
            {
                daldarel.Service.Log.UnityError(string.Format("LoadLevelAsync {0} asset is something wrong!", sceneName));
                //跳过资源 继续跳转场景
                LoadingQueueJob job1 = new LoadingQueueJob { id = id, waitingCnt = 0, instState = AssetInstState.Done, isLevel = true, session = GSession };
                // Since waitingCnt is 0, DoBeginAsyncLoad only runs the status check, which
                // finishes this job and fires its batch.
                OnNewLoadingJob(job1);
                DoBeginAsyncLoad(job1);
                return;
            }

            var cfg = ABConfig.GetAssetInfo(sceneName);
            LoadingQueueJob job = new LoadingQueueJob
            {
                id = id,
                assetPath = sceneName,
                assetInfo = cfg,
                isLevel = true,
                additiveLevel = additive,
                waitingCnt = cfg.abInfo.bundles.Length,
                session = GSession,
            };
            // Levels take their reference here, because DoBeginAsyncLoad adds references only for
            // non-level jobs.
            this.AddAssetRef(sceneName);
            if (!additive)//非additive直接卸载其他场景
            {
                // The loop runs backwards because UnloadLevel removes each scene from
                // m_loadedScene.
                for (int i = m_loadedScene.Count - 1; i >= 0; i--)
                {
                    var scene = m_loadedScene[i];
                    this.UnloadLevel(scene);
                }
            }
            OnNewLoadingJob(job);
            DoBeginAsyncLoad(job);
        }

        /// <summary>
        /// Releases the scene's asset and bundle references and tries to unload its bundles;
        /// clearing m_mainSceneName stops the scene from being released a second time when the next
        /// single scene finishes.
        /// </summary>
        public override void UnloadLevel(string scene)
        {
            if (scene == m_mainSceneName)
            {
                m_mainSceneName = null;
            }
            if (logDebug)
            {
                Log(string.Format("[UnloadLevel] {0}", scene));
            }
            base.UnloadLevel(scene);
            m_loadedScene.Remove(scene);
            ABLoaderBundleTask.Instance.SubBundleRef(scene);
            this.TryUnloadByAsset(scene);
        }

        /// <summary>
        /// Returns true only when the path is non-null, packed as a scene or asset as asked, and
        /// has config with bundle info and a bundle array; the two packing misses are reported, the
        /// later checks fail silently.
        /// </summary>
        public bool CheckAssetPathValid(string assetPath, bool isScene = false)
        {
            if (assetPath == null)
            {
                return false;
            }

            if (isScene)
            {
                if (!ABConfig.HasScene(assetPath))
                {
                    ReportError(string.Format("[PreloadAsset] 场景未打包: {0}", assetPath));
                    return false;
                }
            }
            else if (!ABConfig.HasAsset(assetPath))
            {
                ReportError(string.Format("[PreloadAsset] 资源文件未打包: {0}", assetPath));
                return false;
            }

            ABConfig.AssetInfo cfg = ABConfig.GetAssetInfo(assetPath);
            if (cfg == null)
            {
                return false;
            }
            if (cfg.abInfo == null)
            {
                return false;
            }
            if (cfg.abInfo.bundles == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null entries are logged and dropped; the rest load as one batch under id.
        /// </summary>
        public override void PreloadAssetsAsync(int id, string[] list, bool multi)
        {
            tmpListString.Clear();
            foreach (var item in list)
            {
                if (item != null)
                    tmpListString.Add(item);
                else
                {
                    daldarel.Service.Log.UnityError(string.Format("PreloadAssetsAsync assetPath is null!"));
                }
            }
            LoadAssets(id, tmpListString);
        }
        public override void PreloadAsset(string assetPath, Action<string> onAssetLoaded)
        {
            if (assetPath == null)
            {
                // The callback is invoked with null, so callers waiting on it are not left
                // hanging.
                onAssetLoaded(assetPath);
                daldarel.Service.Log.UnityError(string.Format("PreloadAsset assetPath is null!"));
                return;
            }
            tmpListString.Clear();
            tmpListString.Add(assetPath);
            LoadAssets(-1, tmpListString, onAssetLoaded);
        }
        /// <summary>
        /// Builds one job per valid lowercased path, all sharing id and the callback, and queues
        /// them as a single batch that reports once every job has finished or failed.
        /// </summary>
        public void LoadAssets(int id, List<string> list, Action<string> onAssetLoaded = null)
        {
            tmpList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                string assetPath = UniqueString.ToLower(list[i]);
                if (CheckAssetPathValid(assetPath))
                {
                    var cfg = ABConfig.GetAssetInfo(assetPath);
                    // An asset with no bundles starts as Done, so the next status check finishes
                    // it without any loading.
                    var job = new LoadingQueueJob
                    {
                        id = id,
                        assetInfo = cfg,
                        assetPath = assetPath,
                        waitingCnt = cfg.abInfo.bundles.Length,
                        instState = (cfg.abInfo.bundles.Length == 0 ? AssetInstState.Done : AssetInstState.No),
                        session = GSession,
                        onResLoaded = onAssetLoaded
                    };
                    tmpList.Add(job);
                }
                else
                {
                    ReportError(string.Format("[PreloadAssetsAsync] asset is invalid: {0}", assetPath));
                }
            }
            // When no path is valid, nothing is queued, but the caller is still notified.
            if (tmpList.Count == 0)
            {
                if (onAssetLoaded != null)
                {
                    string assetPath = null;
                    if (list.Count > 0)
                    {
                        // The callback receives the last requested path as given, not lowercased;
                        // for ["A", "B"] both invalid, it gets "B".
                        assetPath = list[list.Count - 1];
                    }
                    try
                    {
                        onAssetLoaded(assetPath);
                    }
                    catch (Exception ex)
                    {
                        UnityEngine.Debug.LogException(ex);
                    }
                }
                else
                {
                    // Without a callback, an empty Done job makes the batch raise the
                    // assets-loaded event for id.
                    LoadingQueueJob job1 = new LoadingQueueJob { id = id, waitingCnt = 0, instState = AssetInstState.Done, session = GSession };
                    OnNewLoadingJob(job1);
                    DoBeginAsyncLoad(job1);
                }
                return;
            }
            // One batch covers all jobs, so the batch fires only once, after the last of them
            // finishes.
            OnNewLoadingJobs(tmpList);
            foreach (var job in tmpList)
            {
                DoBeginAsyncLoad(job);
            }
        }

        /// <summary>
        /// Loads an asset immediately, bypassing the job queue: bundles are downloaded and loaded
        /// synchronously in config order, then the asset is read and cached. On any failure the
        /// bundles loaded so far are offered for unloading and nothing is cached.
        /// </summary>
        public override void LoadSync(string assetPath)
        {
            assetPath = UniqueString.ToLower(assetPath);
            if (!CheckAssetPathValid(assetPath))
            {
                daldarel.Service.Log.UnityError(string.Format("LoadSync {0} asset is something wrong!", assetPath));
                return;
            }
            var cfg = ABConfig.GetAssetInfo(assetPath);
            var bundles = cfg.abInfo.bundles;

            //先下载
            //要求 Bundles.json中 是基于依赖顺序 必须下载数据
            ABDownloadManager.Instance.DownloadBundlesSync(bundles);

            for (int i = 0; i < bundles.Length; i++)
            {
                var bundle = bundles[i];
                if (!ABLoaderBundleTask.Instance.LoadBundleSync(bundle))
                {
                    ReportError(string.Format("[LoadSync] FAILED Load [{0}] because of Bundle[{1}] suggest:fix", cfg.assetPath, bundle));
                    TryUnloadByAsset(assetPath);
                    return;
                }
            }

            //load asset[0]
            {
                // The asset itself is read from the first bundle in its list.
                string bundle = bundles[0];
                string path = ABLoaderAssetTask.GetAssetFullPath(cfg.assetPath, cfg.abRes.ext);
                var asset = ABLoaderBundleTask.Instance.LoadAssetFromBundle(bundle, path);
                if (asset == null)
                {
                    ReportError(string.Format("[LoadSync] FAILED Load [{0}] From Bundle[{1}] suggest:fix", path, bundle));
                    TryUnloadByAsset(assetPath);
                    return;
                }

                // A cache entry is created if missing before the bundle reference is added and the
                // asset is stored.
                if (!resCache.ContainsKey(assetPath))
                {
                    resCache[assetPath] = GetResItem(assetPath);
                }

                ABLoaderBundleTask.Instance.AddBundleRef(assetPath);

                OnAssetLoaded(assetPath, asset);
            }
        }

        /// <summary>
        /// 文本资源放LuaFileMgr 不要调用这里，但保险起见 还是删引用
        /// </summary>
        /// <param name="path"></param>
        public override void OnUnloadAsset(string path)
        {
            RawUnloadAsset(path);
        }

        /// <summary>
        /// Drops the bundle references for the path, then tries to unload its bundles; exceptions
        /// are reported, not thrown.
        /// </summary>
        void RawUnloadAsset(string path)
        {
            try
            {
                ABLoaderBundleTask.Instance.SubBundleRef(path);
                TryUnloadByAsset(path);
            }
            catch (Exception e)
            {
                ReportError("[RawUnloadAsset] failed:" + path + "\t" + e.ToString());
            }
        }
        /// <summary>
        /// Each asset reference also takes a bundle reference; UnloadLevel and RawUnloadAsset
        /// release them through SubBundleRef.
        /// </summary>
        protected override void AddAssetRef(string assetPath)
        {
            base.AddAssetRef(assetPath);
            ABLoaderBundleTask.Instance.AddBundleRef(assetPath);
        }

        /// <summary>
        /// Jobs still in progress; finished or failed jobs are removed, and DumpRes lists the rest.
        /// </summary>
        private LinkedList<LoadingQueueJob> m_loadingQueue = new LinkedList<LoadingQueueJob>();

        /// <summary>
        /// Tracks the jobs of one request that are still open; when the set becomes empty it
        /// reports completion using the main job's id, path and callback.
        /// </summary>
        public class LoadingQueueJobBatch
        {
            private ILoader _loader;
            private LoadingQueueJob mainJob;
            private HashSet<LoadingQueueJob> remainJobs = new HashSet<LoadingQueueJob>();
            public LoadingQueueJobBatch(LoadingQueueJob job, ILoader loader_)
            {
                _loader = loader_;
                mainJob = job;
                remainJobs.Add(job);
            }
            public LoadingQueueJobBatch(List<LoadingQueueJob> jobs, ILoader loader_)
            {
                _loader = loader_;
                // The last job is the main one, so a batch's callback receives the path of the
                // last valid asset.
                mainJob = jobs[jobs.Count - 1];
                foreach (var item in jobs)
                {
                    remainJobs.Add(item);
                }
            }
            /// <summary>
            /// Removing a job that is already gone does nothing, but the finish check still runs.
            /// </summary>
            public void FinishJob(LoadingQueueJob job)
            {
                remainJobs.Remove(job);
                if (IsFinishBatch())
                {
                    FireEvent();
                }
            }
            public bool IsFinishBatch()
            {
                return remainJobs.Count <= 0;
            }

            /// <summary>
            /// One-element buffer shared by all batches to pass a path to OnPreloadDone.
            /// </summary>
            static string[] tmp = new string[1];
            /// <summary>
            /// With a callback, the callback runs with exceptions logged, then OnPreloadDone is
            /// told about the path; without one, a level or assets-loaded event is raised for the
            /// main job's id.
            /// </summary>
            public void FireEvent()
            {
                if (logDebug)
                {
                    Log("[BL] fire event " + mainJob.assetPath);
                }
                if (mainJob.onResLoaded != null)
                {
                    try
                    {
                        mainJob.onResLoaded(mainJob.assetPath);
                    }
                    catch (Exception ex)
                    {
                        UnityEngine.Debug.LogException(ex);
                    }
                    tmp[0] = mainJob.assetPath;
                    _loader.OnPreloadDone(tmp, 1);
                }
                else
                {
                    if (mainJob.isLevel)
                    {
                        daldarel.EventCenter.AddLevelLoaded(mainJob.id);
                    }
                    else
                    {
                        daldarel.EventCenter.AddAssetsLoaded(mainJob.id);
                    }
                }
            }
        }
        /// <summary>
        /// Maps each queued job to its batch; every job of one LoadAssets call points to the same
        /// batch.
        /// </summary>
        private Dictionary<LoadingQueueJob, LoadingQueueJobBatch> m_dictBatch = new Dictionary<LoadingQueueJob, LoadingQueueJobBatch>();

        private void OnNewLoadingJob(LoadingQueueJob job)
        {
            LoadingQueueJobBatch batch = new LoadingQueueJobBatch(job, this);
            m_dictBatch[job] = batch;
            m_loadingQueue.AddLast(job);
        }
        void OnNewLoadingJobs(List<LoadingQueueJob> jobs)
        {
            LoadingQueueJobBatch batch = new LoadingQueueJobBatch(jobs, this);
            foreach (var item in jobs)
            {
                m_dictBatch[item] = batch;
                m_loadingQueue.AddLast(item);
            }
        }
        /// <summary>
        /// A failed job still counts toward its batch, so the batch fires even if some assets
        /// failed; a job without a batch is only logged.
        /// </summary>
        private void OnErrorLoadingJob(LoadingQueueJob job, string msg)
        {
            m_loadingQueue.Remove(job);
            LoadingQueueJobBatch batch;
            if (!m_dictBatch.TryGetValue(job, out batch))
            {
                Log(msg);
                return;
            }
            m_dictBatch.Remove(job);
            batch.FinishJob(job);
            Log(msg);
        }
        /// <summary>
        /// Looks up the batch by indexer, so the job must still be registered in m_dictBatch.
        /// </summary>
        private void OnFinishLoadingJob(LoadingQueueJob job)
        {
            m_loadingQueue.Remove(job);
            var batch = m_dictBatch[job];
            m_dictBatch.Remove(job);
            batch.FinishJob(job);
        }

        /// <summary>
        /// 卸载资源所在的所有bundle
        /// </summary>
        /// <param name="assetPath"></param>
        private void TryUnloadByAsset(string assetPath)
        {
            try
            {
                //remove bundle
                var cfg = ABConfig.GetAssetInfo(assetPath);
                // Bundles are released from last to first, the reverse of the order LoadSync loads
                // them; an asset with no config throws and is only logged.
                for (int i = cfg.abInfo.bundles.Length - 1; i >= 0; i--)
                {
                    string bundleName = cfg.abInfo.bundles[i];
                    ABLoaderBundleTask.Instance.TryUnload(bundleName);
                }
            }
            catch (Exception e)
            {
                Log("<color=red>ABLoader[_unloadPath]: EXCEPTION</color>" + e.ToString());
            }

        }

        /// <summary>
        /// Download completion for a job; the job is only advanced or failed if it is still queued,
        /// since ClearAll or an error may already have removed it.
        /// </summary>
        private void OnBundlesDownloaded(object param, bool suc)
        {
            LoadingQueueJob job = (LoadingQueueJob)param;
            bool found = false;
            foreach (var item in m_loadingQueue)
            {
                if (item == job)
                {
                    if (suc)
                    {
                        AsyncLoad(item);
                    }
                    else
                    {
                        OnErrorLoadingJob(item, string.Format("OnBundlesDownloaded failed {0}", item.assetPath));
                    }
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Log(string.Format("OnBundlesDownloaded {0} {1} has disposed!",job.id, job.assetPath));
            }
        }

        /// <summary>
        /// Starts bundle tasks for this job's bundles that are neither loaded nor loading, and
        /// subscribes the job to every bundle still in flight.
        /// </summary>
        private void AsyncLoad(LoadingQueueJob job)
        {
            bool allBundleLoaded = true;
            string[] bundles = job.assetInfo.abInfo.bundles;
            for (int j = 0; j < bundles.Length; j++)
            {
                string bundleName = bundles[j];
                if (!ABLoaderBundleTask.Instance.IsBundleLoaded(bundleName) && !ABLoaderBundleTask.Instance.IsBundleLoading(bundleName))
                {
                    if (logDebug)
                    {
                        Log("[DoBeginAsyncLoad] > <BEGIN>\t" + bundleName);
                    }
                    // The bundle index j is passed along with the job.
                    ABLoaderBundleTask.Instance.AddBundleTask(job, j);
                }
                // A task started just above counts as loading, so the job also waits on bundles it
                // started itself.
                if (ABLoaderBundleTask.Instance.IsBundleLoading(bundleName))
                {
                    AddBundleEvent(bundleName, job);
                }
                if (!ABLoaderBundleTask.Instance.IsBundleLoaded(bundleName))
                {
                    allBundleLoaded = false;
                }
            }
            // If every bundle was already loaded, no bundle event will come, so the queue is
            // checked now to move the job forward.
            if (allBundleLoaded)
            {
                CheckForLoaderStatus();
            }

        }
        /// <summary>
        /// A job with nothing to wait for goes straight to the status check; otherwise its bundles
        /// are downloaded and AsyncLoad continues from OnBundlesDownloaded.
        /// </summary>
        private void DoBeginAsyncLoad(LoadingQueueJob job)
        {
            if (job.waitingCnt <= 0)
            {
                CheckForLoaderStatus();
                return;
            }
            else
            {
                if (!job.isLevel)
                {
                    // Levels are excluded because LoadLevelAsync already took their reference.
                    this.AddAssetRef(job.assetPath);
                }
                int id = ABDownloadManager.Instance.DownloadBundles(job, job.assetInfo.abInfo.bundles, OnBundlesDownloaded, 1);
                if (id > 0)
                {
                    // The task id is kept on the job once the download manager accepts the
                    // request.
                    job.downloadBundlesTaskId = id;
                    return;
                }
            }
        }
        /// <summary>
        /// Guards CheckForLoaderStatus against re-entry from callbacks fired while it runs;
        /// IsQueueDirty records that a re-entrant call was skipped.
        /// </summary>
        private bool QueueLocked = false;
        private bool IsQueueDirty = false;

        /// <summary>
        /// Removes Done jobs and starts jobs whose bundles are ready. A nested call only marks the
        /// queue dirty, and the outer call runs one more full pass afterwards; for example, a
        /// callback that queues a new zero-bundle job while a batch fires gets that job finished in
        /// the extra pass.
        /// </summary>
        private void CheckForLoaderStatus()
        {
            if (QueueLocked)
            {
                IsQueueDirty = true;
                return;
            }

            QueueLocked = true;

            try
            {
                CheckForDoneAsset();
                CheckForWaitingAsset();

                // The lock is released before the extra pass so the recursive call is not treated
                // as nested.
                QueueLocked = false;

                if (IsQueueDirty)
                {
                    IsQueueDirty = false;
                    CheckForLoaderStatus();
                }
            }
            catch (Exception e)
            {
                ReportError("[ABLoader]-> CheckForLoaderStatus exception + " + e.ToString());
            }
            finally
            {
                // The lock is also released when a pass throws, so later checks are not blocked.
                QueueLocked = false;
            }
        }
        //所有已处理的任务
        private void CheckForDoneAsset()
        {
            // The next node is captured first because OnFinishLoadingJob removes the current one.
            var check = m_loadingQueue.First;
            while (check != null)
            {
                var now = check;
                var job = now.Value;
                check = now.Next;

                if (now.Value.instState == AssetInstState.Done)
                {
                    OnFinishLoadingJob(job);
                }
            }
        }
        //所有已经准备好的 没有正在下载的任
        private bool IsBundlePrepared(LoadingQueueJob job)
        {
            // An asset with an empty bundle list counts as prepared.
            foreach (var item in job.assetInfo.abInfo.bundles)
            {
                if (!ABLoaderBundleTask.Instance.IsBundleLoaded(item))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only jobs still in No state are started; switching to Doing first keeps repeated checks
        /// from starting the same job twice.
        /// </summary>
        private void CheckForWaitingAsset(LoadingQueueJob job)
        {
            if (job.instState == AssetInstState.No)
            {
                if (IsBundlePrepared(job))
                {
                    job.instState = AssetInstState.Doing;
                    if (job.isLevel)
                    {
                        ResLoader.Instance.StartAsyncLoad(_LoadLevelAsync(job), job.assetPath, null);
                    }
                    else
                    {
                        ABLoaderAssetTask.Instance.AddAssetTask(job);
                    }
                }
            }
        }
        /// <summary>
        /// Offers every queued job a chance to start once its bundles are loaded.
        /// </summary>
        private void CheckForWaitingAsset()
        {
            var check = m_loadingQueue.First;
            while (check != null)
            {
                var now = check;
                var job = now.Value;
                CheckForWaitingAsset(job);
                check = now.Next;
            }
        }

        /// <summary>
        /// Coroutine run by ResLoader that loads the scene in additive or single mode, then marks
        /// the job Done unless a ClearAll happened meanwhile.
        /// </summary>
        IEnumerator _LoadLevelAsync(LoadingQueueJob job)
        {
            UnityEngine.AsyncOperation op = null;
            if (job.additiveLevel)
            {
                op = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(job.assetPath, UnityEngine.SceneManagement.LoadSceneMode.Additive);
            }
            else
            {
                op = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(job.assetPath, UnityEngine.SceneManagement.LoadSceneMode.Single);
            }
            yield return op;
            // A stale session leaves the job untouched and skips the scene bookkeeping below.
            if (job.session != GSession)
            {
                Log(string.Format("[_LoadBundleAsync] session change: {0}", job.assetPath));
                yield break;
            }
            // Completion is reported before the scene lists are updated.
            job.instState = AssetInstState.Done;
            CheckForLoaderStatus();

            if (logDebug)
            {
                Log("<color=yellow> load level done:\t</color> " + job.assetPath);
            }

            if (job.additiveLevel)
            {
                m_loadedScene.Add(job.assetPath);
            }
            else
            {
                //卸载上一个的主场景
                if (!string.IsNullOrEmpty(m_mainSceneName) && m_mainSceneName != job.assetPath)
                {
                    // The previous single scene gives up its bundle references only after the new
                    // one has finished loading.
                    ABLoaderBundleTask.Instance.SubBundleRef(m_mainSceneName);
                    this.TryUnloadByAsset(m_mainSceneName);
                }
                m_mainSceneName = job.assetPath;
            }
        }

        /// <summary>
        /// Text dump: cached paths sorted with their reference counts, then the queued jobs, then
        /// the asset and bundle task states.
        /// </summary>
        public override string DumpRes()
        {
            StringBuilder builder = new StringBuilder();
            List<string> keys = new List<string>();
            foreach (var item in resCache)
            {
                keys.Add(item.Key);
            }
            keys.Sort();
            foreach (var item in keys)
            {
                builder.AppendLine(item + "\t" + resCache[item].refCnt);
            }
            builder.AppendLine("----------------------  job --------------------");
            foreach (var item in m_loadingQueue)
            {
                builder.AppendLine(item.ToString());
            }

            builder.AppendLine();
            builder.Append(ABLoaderAssetTask.Instance.Dump());
            builder.AppendLine();
            builder.Append(ABLoaderBundleTask.Instance.Dump());

            return builder.ToString();
        }
        /// <summary>
        /// No is the default value, so a job created without instState starts unprocessed.
        /// </summary>
        public enum AssetInstState
        {
            No,//未处理
            Doing,//正在处理
            Done,//处理完成
        }
    }
}
