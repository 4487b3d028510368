/*
 * Keeps a path-keyed cache of loaded Unity objects with reference counts and leaves the actual
 * loading to subclasses. AddAssetRef must create an entry before OnAssetLoaded can store an object
 * in it; the Get methods only read that cache and never load anything. OnPreloadDone lowers counts
 * after preloading. Unloads come either from UnloadAssets, which defers each path to a coroutine
 * that re-checks use and counts, or from GCOneStep and GCFull, which ask ResMgr to test
 * unreferenced entries. ResItem records are recycled through a pool, and resKeys mirrors the cache
 * keys so GC can walk them by index.
 */
using System;
using daldarel.Service;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace daldarel.res
{
    /// <summary>
    /// Subclasses supply the loading and existence operations; this base owns the cache, reference
    /// counting, unloading and GC scanning shared by them.
    /// </summary>
    public abstract class ILoader
    {
        protected bool mInited = false;    // 该加载器是否已经准备好，允许使用
        private int _lvLoadingProgress = 0;

        // Pool dedicated
        public class ResItem
        {
            /// <summary>
            /// Null from creation until OnAssetLoaded stores the loaded object, and cleared again
            /// when the item returns to the pool.
            /// </summary>
            public UnityEngine.Object obj;
            /// <summary>
            /// Raised by AddAssetRef and lowered by OnPreloadDone; GC and unload treat zero or less
            /// as unreferenced.
            /// </summary>
            public int refCnt;
            public string path;
            /// <summary>
            /// Position of path in resKeys while cached, and -1 while the item sits in the pool.
            /// </summary>
            public int keyIdx = -1;
        }

        /// <summary>
        /// Recycled ResItem records, reused last-in first-out by GetResItem.
        /// </summary>
        protected List<ResItem> pools = new List<ResItem>(512);
        protected Dictionary<string, ResItem> resCache = new Dictionary<string, ResItem>();
        protected List<string> resKeys = new List<string>(1024);
        /// <summary>
        /// Paths excluded from UnloadAssets; nothing in this class removes them, and ClearAll
        /// leaves them in place.
        /// </summary>
        protected HashSet<string> immortalAssets = new HashSet<string>();

        /// <summary>
        /// loader下的加载接口
        /// </summary>
        public abstract void LoadLevelAsync(int id, string scene, bool additive);
        public abstract void PreloadAssetsAsync(int id, string[] list, bool multi);
        public abstract void PreloadAsset(string path, Action<string> onAssetLoaded);
        public abstract void LoadSync(string path);
		public abstract bool IsPrefabExist(string path);
		public abstract bool IsFileExist(string path, string type);

        public virtual void Init()
        {
            mInited = true;
        }
        /// <summary>
        /// Prefixes the current local time and a loader tag to the format string before logging.
        /// </summary>
        public static void Print(string format, params object[] args)
        {
            UnityEngine.Debug.LogFormat(System.DateTime.Now.ToString()+"[ILoader] " + format, args);
        }

        protected static readonly string FontPath = "GUIDesc/font/DroidSansFallback";

        /// <summary>
        /// Every assignment also reports the new value to ResMgr, so setting the same value twice
        /// reports twice.
        /// </summary>
        protected int lvLoadingProg
        {
            get => _lvLoadingProgress;
            set
            {
                _lvLoadingProgress = value;
                ResMgr.ReportLvLoadingProgress(_lvLoadingProgress);
            }
        }

        /// <summary>
        /// Takes a pooled record if one exists, otherwise allocates one, then appends path to
        /// resKeys and stores its index so ReleaseResItem can remove it without searching.
        /// </summary>
        protected ResItem GetResItem(string path)
        {
            ResItem item = null;
            if (pools.Count > 0)
            {
                item = pools[pools.Count-1];
                pools.RemoveAt(pools.Count - 1);
            }
            else
            {
                item = new ResItem();
            }
            resKeys.Add(path);
            item.keyIdx = resKeys.Count - 1;
            item.path = path;
            return item;
        }

        /// <summary>
        /// Removes the key by moving the last key into the freed slot. For example, resKeys [a,b,c]
        /// with b at index 1 becomes [a,c], and c's keyIdx changes from 2 to 1.
        /// </summary>
        protected void ReleaseResItem(ResItem item)
        {
            item.obj = null;
            item.refCnt = 0;
            pools.Add(item);
            int lastIndex = resKeys.Count - 1;
            string lastKey = resKeys[lastIndex];
            resKeys[item.keyIdx] = lastKey;
            resKeys.RemoveAt(lastIndex);
            // update
            ResItem tmp = null;
            // The moved key's item is found through the cache and given its new index; if it is no
            // longer cached, as for the item being released after its own removal, nothing is
            // updated.
            if (resCache.TryGetValue(lastKey, out tmp))
            {
                tmp.keyIdx = item.keyIdx;
            }
            item.keyIdx = -1;
        }

        /// <summary>
        /// Lowers the count of the first cnt paths by one each. A path missing from the cache
        /// throws KeyNotFoundException, which is logged per path so the remaining paths are still
        /// processed.
        /// </summary>
        public virtual void OnPreloadDone(string[] assets, int cnt)
        {
            for (int i = 0; i < cnt; ++i)
            {
            	string p = assets[i];
				try
				{
					resCache[p].refCnt--;
				}
				catch (Exception e)
				{
                    global::daldarel.Service.Log.UnityError("unref path ref failed\t" + p + "\t" + e.ToString());
				}
			}
        }

        /// <summary>
        /// Marks the paths immortal before starting the preload, so UnloadAssets skips them even
        /// while they are still loading.
        /// </summary>
        public virtual void PreloadImmortalAsync(int id, string[] list)
        {
            for (int i=0;i<list.Length;++i)
            {
                immortalAssets.Add(list[i]);
            }

            PreloadAssetsAsync(id, list, true);
        }

        /// <summary>
        /// Only the first cnt entries are read. Immortal paths and paths not in the cache are
        /// skipped, and each remaining path gets its own deferred unload coroutine.
        /// </summary>
        public void UnloadAssets(string[] list, int cnt, bool force = false)
        {
            for (int i = 0; i < cnt; ++i)
            {
                string assetPath = list[i];
                if (immortalAssets.Contains(assetPath))
                    continue;
                if (resCache.ContainsKey(assetPath))
                {
                    ResLoader.Instance.StartUnloadRes(DoUnloadAssetAsync(assetPath, force), assetPath);
                }
            }
        }

        IEnumerator DoUnloadAssetAsync(string path, bool force = false)
        {
            // 等待一下, 因为可能有其它地方正在异步加载这个资源
            yield return null;
            yield return null;
            // Even force does not override ResMgr reporting the resource in use.
            if (ResMgr.IsResInUse(path))
            {
                yield break;
            }
            if (resCache.TryGetValue(path, out var obj))
            {
                // A referenced entry stays cached unless force is set.
                if (obj.refCnt > 0 && !force)
                {
                    yield break;
                }
                // The entry is removed from the cache before the object is unloaded, so lookups
                // during unloading already see it as gone.
                resCache.Remove(path);
                var go = obj.obj as GameObject;
                // Non-GameObject assets are unloaded directly. For a GameObject, only its
                // TextureCollector's textures are unloaded here; the GameObject itself is not.
                if (go == null)
                {
                    if (obj.obj is IAsset iAsset)
                    {
                        iAsset.Unload();
                    }
                    else
                    {
                        // 这个是因为resources.unloadAsset在unload之后自身还没销毁
                        Resources.UnloadAsset(obj.obj);
                    }
                }
                else
                {
                    // 针对材质中记录了外部Texture引用的情况
                    var collector = go.GetComponent<TextureCollector>();
                    if (collector) collector.Unload();
                }
                // Subclass hook runs before the record is recycled, while path is still valid in
                // its own bookkeeping.
                OnUnloadAsset(path);
                ReleaseResItem(obj);
            }
        }

        public virtual void OnUnloadAsset(string path)
        {
        }

        public virtual void UnloadLevel(string scene)
        {
        }

        public virtual void CheckDlcBundle(string name, List<string> errList)
        { }

        public virtual void CheckBundleValid(string path, List<string> errList)
        { }

        /// <summary>
        /// Scans at most GC_STEP_CNT keys per call, starting where the last call stopped. With 70
        /// keys, calls cover indices 0 to 29, then 30 to 59, then 60 to 69, and the index wraps to
        /// 0.
        /// </summary>
        public void GCOneStep()
        {
            int start = 0;
            while (start < GC_STEP_CNT && gcOneStepIdx < resKeys.Count)
            {
                ResItem item = null;
                if (resCache.TryGetValue(resKeys[gcOneStepIdx], out item) && item.refCnt <= 0)
                {
                    // 测试卸载该资源
                    ResMgr.TestResUnload(resKeys[gcOneStepIdx]);
                }
                ++start;
                ++gcOneStepIdx;
            }

            // Also resets the index when keys shrank below it since the last call.
            if (gcOneStepIdx >= resKeys.Count)
            {
                gcOneStepIdx = 0;
            }
        }

        public void GCFull()
        {
            for (int i = 0; i < resKeys.Count; ++i)
            {
                ResItem item = null;
                if (resCache.TryGetValue(resKeys[i], out item) && item.refCnt <= 0)
                {
                    // 这里会修改ResKeys里面的东西, 删除元素换上末尾的元素
                    ResMgr.TestResUnload(resKeys[i]);
                }
            }
            // The next incremental scan restarts from the beginning after a full pass.
            gcOneStepIdx = 0;
        }

        /// <summary>
        /// Drops all cache entries and keys without returning their records to the pool; the
        /// immortal set is kept.
        /// </summary>
        public virtual void ClearAll()
        {
            resCache.Clear();
            resKeys.Clear();
            gcOneStepIdx = 0;
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// An entry can exist with a null object between AddAssetRef and OnAssetLoaded, so both are
        /// checked.
        /// </summary>
        public bool IsAssetLoaded(string path)
        {
            return resCache.ContainsKey(path) && resCache[path].obj != null;
        }

        public UIAsset GetUI(string path)
        {
            // ResItem refCnt floating
            return DoLoadAsset<UIAsset>(path);
        }

        /// <summary>
        /// Removes and unloads the UI asset regardless of its reference count; the cast throws if
        /// the cached object is not a UIAsset.
        /// </summary>
        public virtual void UnloadUI(string path)
        {
            ResItem obj = null;
            if (resCache.TryGetValue(path, out obj))
            {
                ILoader.Print("[Iloader][UnloadUI] {0}", path);
                resCache.Remove(path);
                var sp = (UIAsset)obj.obj;
                UnloadUIProxy(sp);
                ReleaseResItem(obj);
            }
        }

        protected void UnloadUIProxy(UIAsset sp)
        {
            sp.Unload();
        }

        public AnimationClip GetAnimClip(string path)
        {
            return DoLoadAsset<AnimationClip>(path);
        }

        public AudioClip GetAudioClip(string path)
        {
            return DoLoadAsset<AudioClip>(path);
        }

        // 外部逻辑如果判断返回是否为GameObject, 一定要使用这个接口
        public GameObject GetGameObject(string path)
        {
            try
            {
                return DoLoadAsset<GameObject>(path);
            }
            catch (Exception e)
            {
                global::daldarel.Service.Log.UnityError(string.Format("GetGameObject with path {0} exception: {1}", path, e.Message));
                return null;
            }
        }

        public UnityEngine.Object GetCommonAsset(string path)
        {
            try
            {
                return DoLoadAsset<UnityEngine.Object>(path);
            }
            catch (Exception e)
            {
                global::daldarel.Service.Log.UnityError(string.Format("GetCommonAsset with path {0} exception: {1}", path, e.Message));
                return null;
            }
        }

        public Shader GetShader(string path, string name)
        {
            try
            {
                ResItem result = null;
                if(resCache.TryGetValue(path, out result))
                {
                    // A cached object is returned without calling the loader, and a non-Shader
                    // object makes the cast throw into the catch below.
                    return (UnityEngine.Shader)result.obj;
                }
                return DoLoadShader(path, name);
            }
            catch (Exception e)
            {
                global::daldarel.Service.Log.UnityError(string.Format("GetCommonAsset with path {0} exception: {1}", path, e.Message));
                return null;
            }
        }

        public virtual Font GetFont()
        {
            return null;
        }

        public virtual Shader DoLoadShader(string path, string name)
        {
            return null;
        }

        public TexPackProxy GetTexPackProxy(string path)
        {
            return DoLoadAsset<TexPackProxy>(path);
        }

        /// <summary>
        /// Returns null both when the path is not cached and when its object is still null.
        /// </summary>
        public byte[] GetTextAsset(string path)
        {
            var asset = DoLoadAsset<TextAsset>(path);
            return asset != null ? asset.bytes : null;
        }
        
        public Texture GetTexture(string path)
        {
            return DoLoadAsset<Texture>(path);
        }

        public SpriteAtlasProxy GetSprAtlas(string path)
        {
            return DoLoadAsset<SpriteAtlasProxy>(path);
        }

        /// <summary>
        /// Reads only the cache: an uncached path or an unloaded entry gives null. A cached object
        /// of another type makes the explicit cast throw InvalidCastException, which the
        /// GetGameObject and GetCommonAsset wrappers catch and log.
        /// </summary>
        private TObject DoLoadAsset<TObject>(string path)
            where TObject : UnityEngine.Object
        {
            ResItem result = null;
            if (resCache.TryGetValue(path, out result))
            {
                return (TObject)result.obj;
            }
            return null;
        }

        /// <summary>
        /// Requires an entry made by AddAssetRef; an unknown path is logged with a stack trace and
        /// the object is discarded.
        /// </summary>
        protected void OnAssetLoaded(string p, UnityEngine.Object obj)
        {
            if (!resCache.ContainsKey(p))
            {
                global::daldarel.Service.Log.UnityError("Something is Wrong!!! " + p + "\n" + new StackTrace(true)?.ToString());
                return;
            }

            // A repeated load is only logged; the new object still replaces the old one.
            if (resCache[p].obj != null)
            {
                UnityEngine.Debug.Log("REPEAT OnAssetLoaded " + p);
            }

            resCache[p].obj = obj;

            var go = obj as GameObject;
            if (go != null)
            {
                var collector = go.GetComponent<TextureCollector>();
                if (collector != null)
                {
                    collector.Collect();
                }
            }

            if (obj is IAsset)
            {
                ((IAsset)obj).OnLoaded();
            }
        }

        public virtual int GetBundleCnt()
        {
            return 0;
        }

        public virtual string GetBundleInfo()
        {
            return string.Empty;
        }

        /// <summary>
        /// Creates the cache entry on first reference, with a null object, and counts each call, so
        /// two calls for the same path give a count of 2.
        /// </summary>
        protected virtual void AddAssetRef(string path)
        {
            ResItem item = null;
            if (resCache.TryGetValue(path, out item) == false)
            {
                item = GetResItem(path);
                resCache[path] = item;
            }
            ++item.refCnt;
        }

        public virtual string DumpRes()
        {
            return string.Empty;
        }

        private static readonly int GC_STEP_CNT = 30;            // 单次GC释放资源数量   
        protected int gcOneStepIdx = 0;
    }
}
