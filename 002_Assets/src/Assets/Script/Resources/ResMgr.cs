/*
 * Acts as one static entry point for loading assets, making instances of them and tracking which
 * asset paths are in use. The actual loading is delegated to an ILoader: Init creates an ABLoader,
 * and a restart swaps in an EmptyLoader. Most entry points lowercase the path through UniqueString
 * first, so the books and caches are keyed by the lowered path. GetUI and GetGameObject record
 * each instance they hand out per path in aliveGameObjects. GCOneStep and GCResFull drop paths
 * whose instances have all been destroyed, add them to deathAssets and remove them from the in-use
 * name set, then let the loader run its own pass. Init has to run before any call that reaches the
 * loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using daldarel.ui;
using daldarel.Misc;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using daldarel;
using Object = UnityEngine.Object;

namespace daldarel.res
{
    public static class ResMgr
    {
        #region Init

        public static Camera UICam = null;
        public static Sprite SprProxy = null;
        /// <summary>
        /// Progress canvas that Init wires to the UI camera and that RestartGame reuses to show the
        /// restart text.
        /// </summary>
        public static ResProgress progressUI = null;
        public static bool Inited = false;
        /// <summary>
        /// Callback run after a restart with update set; when it is null, CheckResAB.StartUpdate
        /// runs instead.
        /// </summary>
        public static Action StartUpdateAction = null;
        private static ILoader loader;
        public static Transform RecycleBin;
        private static Font fontObj;
        /// <summary>
        /// Counts DoUnloadUnusedRes passes that have been scheduled but have not finished; it goes
        /// up in UnloadUnusedAssets and down when a pass completes.
        /// </summary>
        private static int unloadUnuseCnt = 0;
        private static bool monitorInstance = false;
        /// <summary>
        /// Filled by InstanceObject only while monitorInstance is true, and only with clones that
        /// are GameObjects.
        /// </summary>
        private static List<UnityEngine.Object> instanceObjs = new List<UnityEngine.Object>();
        public static List<UnityEngine.Object> InstanceObjs { get { return instanceObjs; } }

        public static ILoader GetLoader()
        {
            return loader;
        }

        /// <summary>
        /// Runs once until ReallyClearAll resets Inited. ABConfig.Init runs before the ABLoader is
        /// created and initialized, and the recycle bin is created only if it does not exist yet.
        /// </summary>
        public static void Init()
        {
            if (Inited) return;


            ABConfig.Init();
            loader = new ABLoader();
            loader.Init();
            if (RecycleBin == null)
            {
                GameObject obj = new GameObject("_RecycleBin");
                // The bin survives scene loads and sits far from the origin at (1000, 1000, 1000).
                obj.isStatic = true;
                RecycleBin = obj.transform;
                UnityEngine.Object.DontDestroyOnLoad(RecycleBin);
                RecycleBin.transform.position = new Vector3(1000f, 1000f, 1000f);
            }
            //ResProgress 是要挂在非 DontDestroy 的 GameObject 里以便感知场景的销毁
            if (progressUI != null)
            {
                var canvas = progressUI.GetComponent<Canvas>();
                canvas.worldCamera = GetUICam();
                canvas.planeDistance = 50;
                canvas.sortingOrder = 200;
            }

            Inited = true;
            GC.Collect();
        }

        #endregion

        #region Scene
        /// <summary>
        /// The id is passed straight to the loader, which reports completion itself.
        /// </summary>
        public static void LoadLevelAsync(int id, string scene, bool additive)
        {
            loader.LoadLevelAsync(id, scene, additive);
        }

        /// <summary>
        /// The loader releases its records for the scene first, then Unity unloads the scene.
        /// </summary>
        public static void UnloadLevel(string scene)
        {
            loader.UnloadLevel(scene);
            SceneManager.UnloadScene(scene);
        }

        #endregion

        #region Asset

        /// <summary>
        /// Written by DoLoadStreamAsset; callers read it after EventCenter.isSyncLoadDone turns
        /// true.
        /// </summary>
        public static byte[] loadedStreamingAsset = null;

        /// <summary>
        /// Children registered through AddPreloadRes, keyed by lowercased name; GetGameObject
        /// checks these before asking the loader.
        /// </summary>
        static Dictionary<string, UnityEngine.GameObject> preloadedRes = new Dictionary<string, UnityEngine.GameObject>();
        /// <summary>
        /// Objects destroyed by ClearAll; they are registered through AddImmortalObject or
        /// ResMgr.DontDestroyOnLoad.
        /// </summary>
        static readonly List<UnityEngine.GameObject> immortalObjects = new List<UnityEngine.GameObject>();

        public static void PreloadAssetsAsync(int id, string[] list, bool multi = false)
        {
            loader.PreloadAssetsAsync(id, list, multi);
        }


        /// <summary>    
        /// 预加载一批不会自动释放的资源    
        /// </summary>    
        public static void PreloadImmortalAssets(int id, string[] list)
        {
            loader.PreloadImmortalAsync(id, list);
        }

        /// <summary>
        /// Shared completion flag: both PreloadAsset and DoLoadStreamAsset set
        /// EventCenter.isSyncLoadDone, so a caller polls the same flag for either kind of load.
        /// </summary>
        static void OnPreLoadAssetDone(string path)
        {
            EventCenter.isSyncLoadDone = true;
        }


        //同步加载接口
        public static void PreloadAsset(string path)
        {
            loader.PreloadAsset(path, OnPreLoadAssetDone);
        }

        public static void LoadSync(string path)
        {
            loader.LoadSync(path);
        }
        public static void LoadAssetWithCallback(string path, Action<string> onLoaded)
        {
            loader.PreloadAsset(path, onLoaded);
        }


        /// <summary>
        /// A len of zero or less means the whole array. For example, with five paths and len 2,
        /// only the first two names are unreferenced and only those two are passed on to the
        /// loader.
        /// </summary>
        public static void UnloadAssets(string[] list, int len = -1, bool force = false)
        {
            int cnt = len > 0 ? len : list.Length;
            for (var i = 0; i < cnt; i++)
                UnrefResName(list[i]);
            loader.UnloadAssets(list, cnt, force);
        }

        /// <summary>
        /// Unlike GetGameObject, this does not look in preloadedRes. Each call makes a new
        /// instance, forces it active, applies the global scroll sensitivity to every ScrollRect
        /// (inactive ones included), and books it under the path.
        /// </summary>
        public static GameObject GetUI(string path)
        {
            path = UniqueString.ToLower(path);
            GameObject go = null;
            go = loader.GetGameObject(path);
            if (go)
            {
                GameObject obj = null;
                obj = InstanceObject<GameObject>(go);
                if (!obj.activeSelf)
                    obj.SetActive(true);

                foreach (ScrollRect sr in obj.GetComponentsInChildren<ScrollRect>(true))
                    sr.scrollSensitivity = DaldarelGlobal.ScrollSensitivity;

                //设置canvas
                Canvas declBaseCanvas = obj.GetComponent<Canvas>();
                if (declBaseCanvas != null)
                {
                    // Screen-space canvases are rendered by the UI camera at plane distance 300.
                    if (declBaseCanvas.renderMode == RenderMode.ScreenSpaceOverlay || declBaseCanvas.renderMode == RenderMode.ScreenSpaceCamera)
                    {
                        declBaseCanvas.planeDistance = 300;
                        declBaseCanvas.worldCamera = ResMgr.GetUICam();
                        if (DaldarelGlobal.NeedUIAdaption)
                        {
                            bool isInBlackList = false;
                            // Blacklist entries are matched as substrings of the instance name, so
                            // one entry can exclude several UIs.
                            foreach (string blackListName in DaldarelGlobal.UiAdaptionBlackList)
                            {
                                if (obj.name.Contains(blackListName))
                                {
                                    isInBlackList = true;
                                    break;
                                }
                            }
                            if (!isInBlackList)
                            {
                                //获取UI下的子面板
                                int tChildCount = obj.transform.childCount;
                                // Only direct children get the adaptation offsets; deeper
                                // descendants keep their own layout.
                                for (int i = 0; i < tChildCount; ++i)
                                {
                                    Transform tChild = obj.transform.GetChild(i);
                                    //检查是否在黑名单中，是则跳过
                                    bool isInnerBlackList = false;
                                    // A child is skipped when its name contains any entry of the
                                    // inner blacklist.
                                    foreach (string InnerBlackName in DaldarelGlobal.UiAdaptionInnerBlackList)
                                    {
                                        if (tChild.name.Contains(InnerBlackName))
                                        {
                                            isInnerBlackList = true;
                                            break;
                                        }
                                    }
                                    if (isInnerBlackList)
                                    {
                                        //不再适配UI
                                        continue;
                                    }

                                    RectTransform tRect = tChild.GetComponent<RectTransform>(); //panel面板的RectTransform
                                    if (tRect != null)//检查子面板RectTransform是否匹配
                                    {
                                        tRect.offsetMin = DaldarelGlobal.AdaptOffsetMin;
                                        tRect.offsetMax = DaldarelGlobal.AdaptOffsetMax;
                                    }
                                }
                            }
                        }
                    }
                }

                // UI instances always outlive scene loads, unlike GetGameObject, which lets the
                // caller choose.
                UnityEngine.Object.DontDestroyOnLoad(obj);
                AddToBooks(path, obj);

                return obj;
            }

            return null;
        }
        public static Camera GetUICam()
        {
            return UICam;
        }

        public static ResProgress GetProgressUI()
        {
            return progressUI;
        }

        /// <summary>
        /// This reaches only the loader; instances already handed out and the books are left
        /// unchanged.
        /// </summary>
        public static void UnloadUI(string path)
        {
            path = UniqueString.ToLower(path);
            loader.UnloadUI(path);
        }

        /// <summary>
        /// Looks up preloadedRes first, then the loader, and returns null if neither has the
        /// object. Any exception is logged together with the path and then rethrown. When longLive
        /// is false, the instance dies with the scene, but it stays booked until a GC pass finds it
        /// destroyed.
        /// </summary>
        public static GameObject GetGameObject(string path, bool longLive = true)
        {
            try
            {
                path = UniqueString.ToLower(path);
                Debug.Log("GetGameObject:" + path);
                GameObject curGo = null;
                if (!preloadedRes.TryGetValue(path, out curGo))
                    curGo = loader.GetGameObject(path);
                
                if (curGo == null)
                    return null;
                GameObject obj = InstanceObject<GameObject>(curGo);
                if (longLive)
                    UnityEngine.Object.DontDestroyOnLoad(obj);
                AddToBooks(path, obj);
                return obj;
            }
            catch (Exception e)
            {
                daldarel.Service.Log.UnityError(path+"\n"+e);
                throw;
            }
        }

        /// <summary>
        /// Each clip returned is counted in usedAnimClip and has to be handed back through
        /// ReleaseAnimClip for the count to drop.
        /// </summary>
        public static AnimationClip GetAnimClip(string path)
        {
            path = UniqueString.ToLower(path);
            AnimationClip retClip = loader.GetAnimClip(path);
            if (retClip != null)
                RefAnimClip(path, retClip);

            return retClip;
        }

        class AnimClipBookItem
        {
            public string path;
            public int recCnt;
        };

        static Dictionary<UnityEngine.Object, AnimClipBookItem> usedAnimClip = new Dictionary<UnityEngine.Object, AnimClipBookItem>();

        /// <summary>
        /// Counts references per clip object, not per path. The first reference marks the path as
        /// in use and takes it out of deathAssets, so a clip that had been released and is fetched
        /// again is no longer treated as dead.
        /// </summary>
        static void RefAnimClip(string path, UnityEngine.Object obj)
        {
            if (!obj) return;
            AnimClipBookItem item = null;
            if (!usedAnimClip.TryGetValue(obj, out item))
            {
                item = new AnimClipBookItem();
                item.path = path;
                item.recCnt = 0;
                usedAnimClip[obj] = item;
                RefResName(path);
                deathAssets.Remove(path);
            }
            item.recCnt++;
        }

        /// <summary>
        /// Clips that were never counted are ignored. When the count reaches zero, the path goes to
        /// deathAssets and is unreferenced; for example, after two GetAnimClip calls, the second
        /// ReleaseAnimClip is the one that does this.
        /// </summary>
        public static void ReleaseAnimClip(UnityEngine.Object obj)
        {
            if (!obj) return;
            AnimClipBookItem item = null;
            if (usedAnimClip.TryGetValue(obj, out item))
            {
                item.recCnt--;
                if (item.recCnt <= 0)
                {
                    deathAssets.Add(item.path);
                    usedAnimClip.Remove(obj);
                    UnrefResName(item.path);
                }
            }
        }

        /// <summary>
        /// Marks the path as in use before loading, even if the loader returns null.
        /// </summary>
        public static AudioClip GetAudioClip(string path)
        {
            path = UniqueString.ToLower(path);
            RefResName(path);
            return loader.GetAudioClip(path);
        }
        
    /// <summary>
    /// Capacity of one cache generation. hotBytes holds recent entries and coldBytes holds the
    /// previous generation, so up to about 32 byte arrays stay cached.
    /// </summary>
    static readonly int BYTES_MAX_CNT = 16;
        static Dictionary<string,byte[]> hotBytes =new Dictionary<string, byte[]>(BYTES_MAX_CNT);
        static Dictionary<string,byte[]> coldBytes =new Dictionary<string, byte[]>(BYTES_MAX_CNT);
        
        /// <summary>
        /// Uses a two-generation cache. A hot hit returns at once, and a cold hit moves the entry
        /// to hot without any size check. A fresh load marks the path in deathAssets and, if hot
        /// already holds 16 entries, turns hot into cold and starts an empty hot. For example, when
        /// the 17th distinct path loads, the first 16 become cold and the new one is the only hot
        /// entry.
        /// </summary>
        public static byte[] GetTextAsset(string path)
        {
            path = UniqueString.ToLower(path);

            if (hotBytes.ContainsKey(path))
                return hotBytes[path];

            if (coldBytes.ContainsKey(path))
            {
                Byte[] val  = coldBytes[path];
                coldBytes.Remove(path);
                hotBytes[path] = val ;
                return val;
            }

            byte[] retBytes = loader.GetTextAsset(path);
            if (retBytes !=null)
            {
                deathAssets.Add(path);
                if (hotBytes.Count >= BYTES_MAX_CNT)
                {
                    // Clearing cold and then swapping reuses its dictionary as the new empty hot
                    // set, so no new dictionary is allocated.
                    coldBytes.Clear();
                    var tmp = hotBytes;
                    hotBytes = coldBytes;
                    hotBytes.Clear();
                    coldBytes = tmp;

                }
                hotBytes[path] = retBytes;
            }
            return retBytes;
        }

        /// <summary>
        /// Registers only the direct children of obj, each under its lowercased name; a later child
        /// with the same name replaces the earlier one.
        /// </summary>
        public static void AddPreloadRes(UnityEngine.GameObject obj)
        {
            Transform tr = obj.transform;
            int childCount = tr.childCount;
            for (int i = 0; i < childCount; i++)
            {
                GameObject child = tr.GetChild(i).gameObject;
                preloadedRes[UniqueString.ToLower(child.name)] = child;
            }
        }

        #endregion

        #region Others

        public static bool IsAssetLoaded(string path)
        {
            path = UniqueString.ToLower(path);
            return loader.IsAssetLoaded(path);
        }

        /// <summary>
        /// Destroys the preloaded children, the audio listener and the immortal objects. The books
        /// and the loader are left as they are; ReallyClearAll handles those.
        /// </summary>
        public static void ClearAll()
        {
            foreach (var kv in preloadedRes)
            {
                UnityEngine.Object.Destroy(kv.Value);
            }

            preloadedRes.Clear();

            UnityEngine.Object.Destroy(AudioListenerCtrl.Inst);

            foreach (var go in immortalObjects)
                UnityEngine.Object.Destroy(go);
            immortalObjects.Clear();
        }

        /// <summary>
        /// Stops the loader jobs first, then clears the books, the loader and the other caches.
        /// Inited is reset so that Init can build a new ABLoader later.
        /// </summary>
        static void ReallyClearAll()
        {
            ResLoader.Instance.CloseAllJob();
            ClearBooks();
            loader.ClearAll();
            AudioMgr.Clear();
            SpriteAtlas.Clear();
            EffectProxy.Clear();
            M1PathFinder.Clear();
            unloadUnuseCnt = 0;
            Inited = false;
        }

        /// <summary>
        /// Switches the progress UI, the error text and the restart label to the builtin Arial font
        /// before anything is unloaded, then shows the localized restart text. The actual teardown
        /// runs as an unload job.
        /// </summary>
        public static void RestartGame(bool update = false)
        {
            Font builtinArial = Resources.GetBuiltinResource<Font>("Arial.ttf");

            progressUI.ApplyFont(builtinArial);
            progressUI.SetEnable(true);
            ErrorHandler.Inst.transform.Find("Panel/ErrInfo/Text").GetComponent<Text>().font = builtinArial;
            GameObject goRestart = progressUI.transform.Find("Panel/Text").gameObject;
            goRestart.SetActive(true);
            Text textRestart = goRestart.GetComponent<Text>();
            textRestart.font = builtinArial;
            textRestart.text = LangMgr.GetLang(LangMgr.LangTable.RestartGame);

            ResLoader.Instance.StartUnloadRes(UnloadResAndRestart(update), "RestartGame");    
        }

        public static void AddImmortalObject(UnityEngine.GameObject obj)
        {
            immortalObjects.Add(obj);   
        }
            

        /// <summary>
        /// Waits frame by frame until no load task is left, calling DiagnoseJobQueue each time,
        /// because clearing during a load would pull state out from under it. After clearing, the
        /// EmptyLoader takes any further loader calls. The GameOver scene is loaded and unused
        /// assets are unloaded before either LuaMain loads or the update path starts.
        /// </summary>
        static IEnumerator UnloadResAndRestart(bool update = false)
        {
            while (ResLoader.Instance.HasLoadTask())
            {
                ResLoader.Instance.DiagnoseJobQueue();
                yield return null;
            }
            ReallyClearAll();
            loader = new EmptyLoader();
            unloadUnuseCnt = 0;
            SceneManager.LoadScene("GameOver");
            AsyncOperation op = Resources.UnloadUnusedAssets();
            yield return op;
            if (!update)
            {
                SceneManager.LoadScene("LuaMain");
                EventCenter.Clear();
            }
            else
            {
                EventCenter.Clear();
                if (StartUpdateAction != null)
                    StartUpdateAction();
                else
                    CheckResAB.StartUpdate();
            }
                
        }

        /// <summary>
        /// Unlike UnityEngine.Object.DontDestroyOnLoad, this also registers the object so that
        /// ClearAll destroys it.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject go)
        {
            UnityEngine.Object.DontDestroyOnLoad(go);
            AddImmortalObject(go);
        }


        public static void ReportLvLoadingProgress(int progress)
        {
            EventCenter.SetSceneLoadinggProgress(progress);
        }

        /// <summary>
        /// Runs as a ResLoader job; the result appears in loadedStreamingAsset once
        /// EventCenter.isSyncLoadDone is set.
        /// </summary>
        public static void LoadStreamingAsset(string path)
        {
            ResLoader.Instance.StartAsyncLoad(DoLoadStreamAsset(path), path);
        }

        static IEnumerator DoLoadStreamAsset(string path)
        {
            string filePath = Path.Combine(Application.streamingAssetsPath, path);
            // A path containing "://" cannot be read through File, so WWW fetches it; any other
            // path is read directly from disk.
            if (filePath.Contains("://")) //Android
            {
                WWW www = new WWW(filePath);
                yield return www;
                loadedStreamingAsset = www.bytes;
                www.Dispose();
                EventCenter.isSyncLoadDone = true;
            }
            else
            {
                loadedStreamingAsset = File.ReadAllBytes(filePath);
                EventCenter.isSyncLoadDone = true; 
            }
        }
        /// <summary>
        /// Atlas paths whose load has been requested and whose callback has not yet run; this keeps
        /// repeated LoadSprAtlas calls from issuing duplicate loads.
        /// </summary>
        static HashSet<string> LoadingSprAtlas = new HashSet<string>();

        /// <summary>
        /// Callbacks for paths not in the set are ignored. Once the atlas is recorded, the path
        /// leaves the set, so a later LoadSprAtlas call for the same path loads it again.
        /// </summary>
        static void OnSprAtlasLoaded(string path)
        {
            if (LoadingSprAtlas.Contains(path))
            {
                SpriteAtlas.RecordSprAtlas(path, loader.GetSprAtlas(path));
                RefResName(path);
                LoadingSprAtlas.Remove(path);
            }
        }

        public static void LoadSprAtlas(string path)
        {
            path = UniqueString.ToLower(path);
            if (!LoadingSprAtlas.Contains(path))
            {
                LoadingSprAtlas.Add(path);
                loader.PreloadAsset(path, OnSprAtlasLoaded);
            }
        }


        static Dictionary<string, byte[]> scripts = new Dictionary<string, byte[]>();

        /// <summary>
        /// Parses a packed blob of records into scripts, and a later record with the same name
        /// replaces an earlier one. Each record is a one-byte name length, that many ASCII bytes, a
        /// four-byte length read in the platform's byte order, and then that many bytes of content.
        /// For example, on little-endian, [3,'a','b','c',2,0,0,0,x,y] yields the name "abc" with
        /// two bytes of content.
        /// </summary>
        public static void InitWithScript(byte[] bytes)
        {
            int pos = 0;
            while (pos < bytes.Length)
            {
                byte nameLen = bytes[pos++];
                string name = Encoding.ASCII.GetString(bytes, pos, nameLen);
                pos += nameLen;
                int len = BitConverter.ToInt32(bytes, pos);
                pos += 4;
                byte[] context = new byte[len];
                Array.Copy(bytes, pos, context, 0, len);
                pos += len;
                scripts[name] = context;
            }
        }
        public static string lastGCResInfo = "";

        /// <summary>
        /// Waits six frames before unloading unused assets. The counter drops only after both the
        /// unload and GC.Collect finish, so ISInUnloadUnusedAssets stays true for the whole pass.
        /// </summary>
        static IEnumerator DoUnloadUnusedRes()
        {
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            yield return null;
            Debug.Log("DoUnloadUnusedRes");
            
            AsyncOperation op = Resources.UnloadUnusedAssets();
            yield return op;
            
            GC.Collect();
            unloadUnuseCnt--;
        }

        /// <summary>
        /// Runs a managed collection, clears unused audio, then does a full book pass that ends in
        /// the loader's GCFull.
        /// </summary>
        public static void gc()
        {
            GC.Collect();
            AudioMgr.ClearUnused();
            GCResFull();
        }


        /// <summary>
        /// The counter goes up before the job is queued, so ISInUnloadUnusedAssets is already true
        /// when this returns.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
            unloadUnuseCnt++;
            ResLoader.Instance.StartUnloadRes(DoUnloadUnusedRes(), "UnloadUnusedAssets");
        }

        public static bool ISInUnloadUnusedAssets()
        {
            return unloadUnuseCnt > 0 || ResLoader.Instance.HasUnLoadTask();
        }
        
        public static bool ISInloadUnusedAssets()
        {
            return ResLoader.Instance.HasLoadTask();
        }
        #endregion

        #region FONT

        /// <summary>
        /// The font is fetched from the loader once and then cached; ReallyClearAll does not reset
        /// this cache.
        /// </summary>
        public static Font GetFont()
        {
            if (fontObj == null)
            {
                fontObj = loader.GetFont();
            }
            return fontObj;
        }

        /// <summary>
        /// Reads the old font before swapping, then points the progress text, the progress UI and
        /// the error text at the loader font. The old font is unloaded only if it is a different
        /// object, because unloading the font still in use would leave the texts without one.
        /// </summary>
        public static void ApplyInitFont()
        {
            //非ASB测试/热更阶段 使用动态字体或重量级字库 释放掉内置字体 减少内存占用

            Text txt = progressUI.transform.Find("Panel/Text").GetComponent<Text>();
            Font oldFont = txt.font;

            Font curFont = GetFont();
            txt.font = GetFont();
            progressUI.ApplyFont(GetFont());
            ErrorHandler.Inst.transform.Find("Panel/ErrInfo/Text").GetComponent<Text>().font = GetFont();
            if (curFont != oldFont)
            {
                Resources.UnloadAsset(oldFont);
            }
        }

        public static void RequestCharacterInFontTexture(string characters, int size, FontStyle fs = FontStyle.Normal)
        {
            Font font = GetFont();
            if (font != null)
            {
                font.RequestCharactersInTexture(characters, size, fs);
            }
        }
        #endregion

        #region SHADER

        /// <summary>
        /// Marks the name as in use and casts whatever GetCommonAsset returns to Material; a
        /// non-material asset throws an InvalidCastException.
        /// </summary>
        public static Material GetMaterial(string mtl)
        {
            mtl = UniqueString.ToLower(mtl);
            RefResName(mtl);
            return (Material)loader.GetCommonAsset(mtl);
        }

        /// <summary>
        /// Returns null if Init has not created a loader yet.
        /// </summary>
        public static Shader GetShader(string path, string name)
        {
            if (loader == null)
                return null;
            return loader.GetShader(path, name);
        }

        public static Object GetCommonAsset(string path)
        {
            path = UniqueString.ToLower(path);
            RefResName(path);

            return loader.GetCommonAsset(path);
        }
        #endregion

        #region script

        /// <summary>
        /// The int is cast directly to Unity's ThreadPriority enum.
        /// </summary>
        public static void SetLoaderThreadPriority(int priority)
        {
            var last = Application.backgroundLoadingPriority;
            Application.backgroundLoadingPriority = (ThreadPriority)priority;
        }
        #endregion

        #region info
        public static bool IsPrefabExist(string path)
        {
            return loader.IsPrefabExist(path);
        }

        public static bool IsFileExist(string path, string type)
        {
            return loader.IsFileExist(path, type);
        }


        /// <summary>
        /// Counts all loaded objects under type-prefixed names. Every Component, Transforms
        /// included, adds one to "topGo-" plus the name of its root GameObject, so a root whose
        /// hierarchy holds five components counts 5. Other objects go to the first type that
        /// matches among textures, materials, animation clips and audio clips; all other types are
        /// skipped.
        /// </summary>
        public static Dictionary<string, int> GetObjsInfo()
        {
            UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object));
            List<UnityEngine.Object> objInstances = new List<UnityEngine.Object>();
            Dictionary<string, int> typeDict = new Dictionary<string, int>();
            foreach (var obj in objs)
            {
                Component cp = obj as Component;
                if (cp)
                {
                    Transform trans = cp.gameObject.GetComponent<Transform>();
                    while (trans.parent)
                        trans = trans.parent;
                    CollectType<GameObject>("topGo", trans.gameObject, typeDict);
                    continue;
                }
                if (CollectType<Texture>("tex", obj, typeDict))
                    continue;
                if (CollectType<Material>("mat", obj, typeDict))
                    continue;
                if (CollectType<AnimationClip>("anim", obj, typeDict))
                    continue;
                if (CollectType<AudioClip>("audio", obj, typeDict))
                    continue;
            }

            return typeDict;
        }

        /// <summary>
        /// Returns true when obj is a T, so the caller stops trying the remaining types.
        /// </summary>
        static bool CollectType<T>(string header, Object obj, Dictionary<string, int> typeDict) where T : Object
        {
            if (obj is T)
            {
                var name = obj as T;
                var path = string.Format("{0}-{1}", header, name.name);
                if (!typeDict.ContainsKey(path))
                    typeDict.Add(path, 1);
                else
                    typeDict[path]++;
                return true;
            }
          
            return false;
        }

        #endregion

        #region dot net resmgmt

        public static void OnPreloadDone(string[] assets, int cnt)
        {
            loader.OnPreloadDone(assets, cnt);
        }

        static List<ResNode> _rootNewObj = new List<ResNode>();
        public static bool OnDestroyObj(UnityEngine.Object obj)
        {
            return false;
        }

        /// <summary>
        /// Removes only the first node that refers to obj.
        /// </summary>
        private static bool _TryDestroyObj(List<ResNode> list, UnityEngine.Object obj)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].obj == obj)
                {
                    list.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks backwards so that removing dead nodes does not shift the entries still to be
        /// visited; destroyed objects are reported and dropped from the list.
        /// </summary>
        private static void _DumpObj(List<ResNode> list, string tag, StringBuilder str)
        {

            str.AppendLine("<color=green>[ResMgr]  >>> dump living obj:</color>" + tag);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].obj)
                {
                    str.AppendLine(list[i].path + "\t" + list[i].obj.name);
                }
                else
                {
                    str.AppendLine("<color=red>[ResMgr] -------------------------->>>> DEAD obj</color>" + list[i].path);
                    list.RemoveAt(i);
                }
            }
            str.AppendLine("<color=green>[ResMgr] <<<< end of dump obj</color>\n");
        }

        struct ResNode
        {
            public string path;
            
            public Object obj;
        }

        public static GameObject NewGameObject(string name, params System.Type[] components)
        {
            return new GameObject(name, components);
        }

        /// <summary>
        /// The copy takes the parent, local scale and local position of the source. It is not
        /// booked in aliveGameObjects.
        /// </summary>
        public static GameObject CopyGameObject(GameObject self)
        {
            var go = InstanceObject<GameObject>(self);
            go.transform.SetParent(self.transform.parent);
            go.transform.localScale = self.transform.localScale;
            go.transform.localPosition = self.transform.localPosition;
            return go;
        }


        /// <summary>
        /// Every instance made by GetUI, GetGameObject and CopyGameObject goes through here, so
        /// this is the one place where monitoring records clones.
        /// </summary>
        public static T InstanceObject<T>(T obj) where T:Object
        {
            Object retObj = UnityEngine.Object.Instantiate(obj);

            if (monitorInstance && (retObj as GameObject) != null)
                instanceObjs.Add(retObj);

            return  (T)retObj;
        }


        public static void SetMonitorInstance(bool flag)
        {
            monitorInstance = flag;
        }

        public static GameObject GetImmortalObject()
        {
            return RecycleBin.gameObject;
        }


        /// <summary>
        /// Appends the sorted book paths after the loader's dump, each with its list size.
        /// Destroyed instances that have not yet been trimmed are still counted.
        /// </summary>
        public static string LoaderDump()
        {
            string loaderStr = loader.DumpRes();

            StringBuilder objDump = new StringBuilder();
            List<string> go = new List<string>();
            foreach (var kv in aliveGameObjects)
            {
                go.Add(kv.Key);
            }
            go.Sort();
            objDump.Append(loaderStr);
            objDump.AppendLine("");
            objDump.AppendLine("--------------------------");
            objDump.AppendLine("");
            
            
            
            foreach (var s in go)
            {
                objDump.AppendLine(s + "\t" + aliveGameObjects[s].Count);
            }
            
            return objDump.ToString();
        }
        

        /// <summary>
        /// Returns one message per problem found. The path is lowercased with string.ToLower, not
        /// UniqueString, and paths that do not exist as "asset" are skipped without any message.
        /// The texture properties are tried in a fixed order, and only the first one the material
        /// has is checked, even if its texture is null.
        /// </summary>
        public static string[] CheckAvatorInfo(string[] list)
        {
            List<string> missingInfos = new List<string>();
            for (var i = 0; i < list.Length; i++)
            {
                string path = list[i].ToLower();
                if (IsFileExist(path, "asset"))
                {
                    loader.LoadSync(path);
                    AvatarRes avatorInfo = loader.GetCommonAsset(path) as AvatarRes;
                    if (avatorInfo != null)
                    {
                        if (avatorInfo.SkinnedMesh == null)
                        {
                            missingInfos.Add(string.Format("{0} miss SkinnedMesh", path));
                        }

                        if (avatorInfo.Mtl == null)
                        {
                            missingInfos.Add(string.Format("{0} miss Mtl", path));
                        }
                        else
                        {
                            if (avatorInfo.Mtl.shader == null)
                            {
                                missingInfos.Add(string.Format("{0} miss shader", path));
                            }
                            else
                            {
                                Texture tex = null;
                                if (avatorInfo.Mtl.HasProperty("_MainTex"))
                                {
                                    tex = avatorInfo.Mtl.GetTexture("_MainTex");
                                }
                                else if (avatorInfo.Mtl.HasProperty("_BassRGB"))
                                {
                                    tex = avatorInfo.Mtl.GetTexture("_BassRGB");
                                }
                                else if (avatorInfo.Mtl.HasProperty("_AlphaClipRGBA"))
                                {
                                    tex = avatorInfo.Mtl.GetTexture("_AlphaClipRGBA");
                                }
                                else if (avatorInfo.Mtl.HasProperty("Bass-RGB"))
                                {
                                    tex = avatorInfo.Mtl.GetTexture("Bass-RGB");
                                }

                                if (tex == null)
                                {
                                    missingInfos.Add(string.Format("{0} miss mainTexture", path));
                                }
                            }
                        }
                    }
                    else
                    {
                        missingInfos.Add(string.Format("{0} is not AvatarInfo", path));
                    }
                }
            }
            return missingInfos.ToArray();
        }

        #endregion

        #region GCQuest
        // holded for gc
        static Dictionary<string, List<UnityEngine.Object>> aliveGameObjects = new Dictionary<string, List<UnityEngine.Object>>();
        /// <summary>
        /// Holds the keys of aliveGameObjects in insertion order, so the GC passes can walk them by
        /// index and resume where they stopped.
        /// </summary>
        static List<string> aliveGOKeys = new List<string>(1024);
        /// <summary>
        /// Position where the next GCOneStep resumes scanning aliveGOKeys.
        /// </summary>
        static int gcIterator = 0;
        /// <summary>
        /// Indices of dead keys gathered in one pass. GCOneStep finds at most 100 per call and
        /// GCResFull stops at 256, so neither pass writes past the array.
        /// </summary>
        static int[] _gcQueue = new int[GC_MAX];
        const int GC_ONE_STEP_CNT = 100;
        private const int GC_MAX = 256;

        /// <summary>
        /// Only the first instance for a path creates its list, appends the key and marks the name
        /// as in use; later instances just join the list.
        /// </summary>
        private static void AddToBooks(string path, UnityEngine.Object obj)
        {
            if (!aliveGameObjects.ContainsKey(path))
            {
                aliveGameObjects[path] = new List<UnityEngine.Object>(4);
                aliveGOKeys.Add(path);
                RefResName(path);
            }
            aliveGameObjects[path].Add(obj);
        }

        /// <summary>
        /// Trims destroyed entries from the end of the list and stops at the first live one, so
        /// destroyed entries in front of it remain.
        /// </summary>
        public static bool IsAssetAlive(string path)
        {
            path = UniqueString.ToLower(path);
            List<UnityEngine.Object> tmp = null;
            if (!aliveGameObjects.TryGetValue(path, out tmp))
                return false;

            if (tmp != null)
            {
                for (int i = tmp.Count - 1; i >= 0; i--)
                {
                    if (tmp[i])
                        return true;
                    tmp.RemoveAt(i);
                }
            }
            return false;
        }
        /// <summary>
        /// Scans at most 100 keys per call, starting at gcIterator. A key is dead when its list has
        /// no live instance left, and the scan stops at the first live entry found from the end.
        /// </summary>
        public static void GCOneStep()
        {
            int cnt = 0;
            for (int it = 0; gcIterator < aliveGOKeys.Count && it < GC_ONE_STEP_CNT; it++)
            {
                string key = aliveGOKeys[gcIterator];
                var goList = aliveGameObjects[key];

                bool anyAlive = false;
                if (goList != null)
                {
                    for (int i = goList.Count - 1; i >= 0; i--)
                    {
                        if (goList[i])
                        {
                            anyAlive = true;
                            break;
                        }
                        goList.RemoveAt(i);
                    }
                }
                if (!anyAlive)
                {
                    _gcQueue[cnt] = gcIterator;
                    cnt++;
                }

                gcIterator++;
            }
            // Dead indices are removed from highest to lowest so that each remaining index still
            // points at the right key. For example, with ten keys and keys 2 and 5 dead, index 5
            // is removed before index 2.
            if (cnt > 0)
                for (int i = cnt - 1; i >= 0; i--)
                {
                    int idx = _gcQueue[i];
                    string key = aliveGOKeys[idx];

                    deathAssets.Add(key);
                    aliveGameObjects.Remove(key);
                    UnrefResName(key);
                    aliveGOKeys.RemoveAt(idx);
                }
            // Every removed key was at or before gcIterator, so the position moves back by the
            // number removed. In the ten-key example it goes from 10 to 8, which equals the new
            // count, so the next scan starts again at 0.
            gcIterator -= cnt;
            if (gcIterator >= aliveGOKeys.Count)
                gcIterator = 0;

            loader.GCOneStep();
        }

        /// <summary>
        /// Unlike GCOneStep, this removes every destroyed entry from each list and checks all keys
        /// from the start. It stops after finding 256 dead keys, resets the incremental position
        /// and then runs the loader's full pass.
        /// </summary>
        static void GCResFull()
        {
            int cnt = 0;
            for (int it = 0; it < aliveGOKeys.Count && cnt < GC_MAX; it++)
            {
                var list = aliveGameObjects[aliveGOKeys[it]];
                if (list != null)
                {
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        if (list[i] == null)
                            list.RemoveAt(i);
                    }
                }
                if (list == null || list.Count <= 0)
                {
                    _gcQueue[cnt] = it;
                    cnt++;
                }
            }
            if (cnt > 0)
                for (int i = cnt - 1; i >= 0; i--)
                {
                    int idx = _gcQueue[i];
                    string key = aliveGOKeys[idx];

                    deathAssets.Add(key);
                    aliveGameObjects.Remove(key);
                    UnrefResName(key);
                    aliveGOKeys.RemoveAt(idx);
                }

            gcIterator = 0;
            loader.GCFull();
        }
        //for debug
        public static int GetBundleCnt()
        {
            return loader.GetBundleCnt();
        }

        public static string GetBundleInfo()
        {
            return loader.GetBundleInfo();
        }

        /// <summary>
        /// Resets all bookkeeping, including the clip reference counts and the GC scan position; it
        /// does not touch the loader or the byte caches.
        /// </summary>
        public static void ClearBooks()
        {
            deathAssets.Clear();
            inusedResNames.Clear();
            aliveGameObjects.Clear();
            aliveGOKeys.Clear();
            usedAnimClip.Clear();
            gcIterator = 0;
        }

        /// <summary>
        /// Paths currently marked in use. RefResName and UnrefResName add and remove here without
        /// counting, so one unref clears a path no matter how many refs came before it.
        /// </summary>
        private static HashSet<string> inusedResNames = new HashSet<string>();

        /// <summary>
        /// Paths considered dead, filled by the GC passes, by clip releases, by text loads and by
        /// TestResUnload; it is public so code outside this class can read and change it.
        /// </summary>
        public static HashSet<string> deathAssets = new HashSet<string>();

        public static void RefResName(string path)
        {
            inusedResNames.Add(path);
        }

        public static void UnrefResName(string path)
        {
            inusedResNames.Remove(path);
        }

        /// <summary>
        /// Marks the path dead only when nothing has it marked as in use.
        /// </summary>
        public static void TestResUnload(string path)
        {
            if (!inusedResNames.Contains(path))
            {
                deathAssets.Add(path);
            }
        }

        public static bool IsResInUse(string path)
        {
            return inusedResNames.Contains(path);
        }
        #endregion
    }
}
