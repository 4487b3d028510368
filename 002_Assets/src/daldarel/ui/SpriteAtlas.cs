/*
 * Puts named sprites from atlases, or an atlas texture on a RawImage, onto GameObjects, keyed by a
 * normalized atlas path. ChangeSprite applies the change at once when ResMgr holds the atlas.
 * Otherwise it shows ResMgr.SprProxy, parks one pooled job per object in a waiting set for each
 * path and asks ResMgr to load; the jobs run when RecordSprAtlas is handed the loaded proxy. Each
 * applied atlas is counted per category so UnloadCategory can unload atlases no category uses,
 * while GC unloads atlases sprBook reports unused. All state is static and shared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using daldarel.res;
using System;
using UnityEngine.UI;

namespace daldarel.ui
{
    public class SpriteAtlas
    {
        /// <summary>
        /// Sprite array of each recorded atlas keyed by normalized path; GetSprite fills it on
        /// first use.
        /// </summary>
        protected static Dictionary<string, Sprite[]> dictSpr = new Dictionary<string, Sprite[]>();
        /// <summary>
        /// Sprite names in the same order as dictSpr; a null sprite leaves a null name, so a name
        /// lookup never matches it.
        /// </summary>
        protected static Dictionary<string, string[]> dictName = new Dictionary<string, string[]>();
        /// <summary>
        /// Atlas paths each category has used, without duplicates.
        /// </summary>
        protected static Dictionary<string, List<string>> category2Spr = new Dictionary<string, List<string>>();
        /// <summary>
        /// Categories using each atlas path; when UnloadCategory empties a set, the atlas may be
        /// unloaded.
        /// </summary>
        protected static Dictionary<string, HashSet<string>> spr2Catetory = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// Tag given to every object that received a sprite here; ClearSprite only touches Images
        /// that carry it.
        /// </summary>
        private static string DYM_ICON_TAG = "DymIcon";
        private static SpriteBook sprBook = new SpriteBook();
        /// <summary>
        /// GC collects paths here first because UnloadRes removes entries from dictSpr, and
        /// removing them while enumerating dictSpr would throw.
        /// </summary>
        private static List<string> ClearAtlas = new List<string>();
        /// <summary>
        /// Buffer reused by ClearSprite for GetComponentsInChildren.
        /// </summary>
        private static List<Image> TMP_IMAGE_LIST = new List<Image>();

        /// <summary>
        /// A sprite change for one object, deferred until its atlas is loaded.
        /// </summary>
        private class ChangeSprJob
        {
            public GameObject Obj;
            public string Name;
            public string Path;
            public string Category;
            public bool NativeSize;
        }

        private static Queue<ChangeSprJob> JobPools = new Queue<ChangeSprJob>();


        /// <summary>
        /// Pending jobs for each atlas path still loading.
        /// </summary>
        private static Dictionary<string, HashSet<ChangeSprJob>> WaitingQueue = new Dictionary<string, HashSet<ChangeSprJob>>();
        /// <summary>
        /// At most one pending job per object; a repeated ChangeSprite during loading redirects it,
        /// so the last request wins.
        /// </summary>
        private static Dictionary<GameObject, ChangeSprJob> UniqueDict = new Dictionary<GameObject, ChangeSprJob>();
        /// <summary>
        /// UnloadCategory collects jobs here because it cannot remove them from UniqueDict while
        /// enumerating it.
        /// </summary>
        private static List<ChangeSprJob> Temp = new List<ChangeSprJob>();


        private static ChangeSprJob GetJob()
        {
            if (JobPools.Count > 0)
                return JobPools.Dequeue();
            return new ChangeSprJob();
        }

        /// <summary>
        /// Clearing Obj keeps pooled jobs from holding a GameObject; the other fields are
        /// overwritten when the job is reused.
        /// </summary>
        private static void ReleaseJob(ChangeSprJob job)
        {
            job.Obj = null;
            JobPools.Enqueue(job);
        }

        /// <summary>
        /// Forgets every atlas record and pending job and returns the jobs to the pool. sprBook and
        /// UNLOAD_ATLAS are left as they are, and ResMgr unloads nothing.
        /// </summary>
        public static void Clear()
        {
            dictSpr.Clear();
            dictName.Clear();
            category2Spr.Clear();
            spr2Catetory.Clear();
            WaitingQueue.Clear();

            foreach (var kv in UniqueDict)
            {
                ReleaseJob(kv.Value);
            }
            UniqueDict.Clear();
        }

        /// <summary>
        /// Stores sprs under path and builds the matching name array; null entries are logged and
        /// keep a null name.
        /// </summary>
        protected static void RecordSprAtlas(string path, Sprite[] sprs)
        {
             dictSpr[path] = sprs;
             //记录每个图的名字
             string[] names = new string[sprs.Length];
             for (int i = 0; i < names.Length; i++)
             {
                 if(sprs[i] == null)
                 {
                     Debug.LogError("找不到图片：" + path + " " + i);
                     continue;
                 }
                 else
                     names[i] = sprs[i].name;
             }
             dictName[path] = names;
        }

        /// <summary>
        /// Advances sprBook's collection by step. A negative step calls sprBook.GC(100) until it
        /// reports true, then calls it once more with 100. When that call reports true, every
        /// recorded atlas that sprBook says is not in use is unloaded, and sprBook.Swap follows.
        /// </summary>
        public static void GC(int step)
        {
            if(step < 0)
            {
                step = 100;
                while(!sprBook.GC(100))
                { }
            }

            if(sprBook.GC(step))
            {
                ClearAtlas.Clear();
                foreach (string path in dictSpr.Keys)
                {
                    if (!sprBook.IsInUse(path))
                    {
                        ClearAtlas.Add(path);
                    }
                }

                for (int i = 0; i < ClearAtlas.Count; i++)
				{
					UnloadRes(ClearAtlas[i]);
					Debug.Log("UnloadRes " + ClearAtlas[i]);
				}

				sprBook.Swap();
            }
        }

        /// <summary>
        /// This is where ChangeSprite's deferred jobs complete. It records the atlas, then runs
        /// each job waiting on path whose object still exists, removes the job from UniqueDict,
        /// pools it and deletes the waiting set. A null proxy or sprite array only logs, and the
        /// jobs stay queued.
        /// </summary>
        public static void RecordSprAtlas(string path, SpriteAtlasProxy proxy)
        {
            if (proxy == null || proxy.sprs == null)
            {
                Service.Log.UnityError("RecordSprAtlas 无法加载资源" + path);
				return;
            }
            RecordSprAtlas(path, proxy.sprs);

            HashSet<ChangeSprJob> Job;
            if (WaitingQueue.TryGetValue(path, out Job))
            {
                foreach (ChangeSprJob job in Job)
                {
                    // Unity's bool check is false for destroyed objects, so their jobs are dropped
                    // without applying anything.
                    if(job.Obj)
                        DoRealJob(path, job.Name, job.Obj, job.Category, job.NativeSize);
                    UniqueDict.Remove(job.Obj);
                    ReleaseJob(job);
                }
                WaitingQueue.Remove(path);
            }
        }

        /// <summary>
        /// One-element array reused for ResMgr.UnloadAssets.
        /// </summary>
        private static readonly string[] unloadTmp = new string[1];
		/// <summary>
		/// If dictSpr or spr2Catetory knows path, this drops its sprite, name and category records
		/// and asks ResMgr to unload the lowercased path. category2Spr still lists the path.
		/// </summary>
		private static void UnloadRes(string path)
		{
            if(dictSpr.ContainsKey(path) || spr2Catetory.ContainsKey(path))
            {
                dictSpr.Remove(path);
                dictName.Remove(path);
                spr2Catetory.Remove(path);

                unloadTmp[0] = UniqueString.ToLower(path);
                ResMgr.UnloadAssets(unloadTmp);
            }
		}

        private static HashSet<string> UNLOAD_ATLAS = new HashSet<string>();

        /// <summary>
        /// Takes a short name, normalized as ChangeSprite does. Atlases in this set are not
        /// unloaded by UnloadCategory, though GC can still unload them.
        /// </summary>
        public static void AddUnloadAtlas(string path)
        {
            path = UniqueString.ToLower(GetRealSprPath(path));
            if(!UNLOAD_ATLAS.Contains(path))
            {
                UNLOAD_ATLAS.Add(path);
            }
        }

        /// <summary>
        /// 卸载指定类型的图片,该类型的所有图片会被直接卸载, category必须是不同模块的时候保证不会被释放掉，同时不同模块相同图片会保存安全
        /// 但是同一个模块的图片category相同的话，如果你A释放掉以后，B的图片会被释放掉
        /// </summary>
        /// <param name="catogory"></param>
        public static void UnloadCategory(string catogory)
        {
            // Example: categories A and B both use atlas X. Unloading A leaves {B}, so X stays;
            // unloading B then empties the set, so X is unloaded unless it is in UNLOAD_ATLAS.
            List<string> path;
            if(category2Spr.TryGetValue(catogory, out path))
            {
                for (int i = 0; i < path.Count; i++)
                {
                    string p = path[i];
                    HashSet<string> catetory;
                    if(spr2Catetory.TryGetValue(p, out catetory))
                    {
                        catetory.Remove(catogory);
                        if(catetory.Count <= 0 && !UNLOAD_ATLAS.Contains(UniqueString.ToLower(p)))
                        {
                            UnloadRes(p);
                            spr2Catetory.Remove(p);
                        }
                    }
                }
                category2Spr.Remove(catogory);
            }

            // 异步加载中的
            foreach (var kv in UniqueDict)
            {
                // Pending jobs of this category are cancelled below, so their sprites are never
                // applied.
                ChangeSprJob job = kv.Value;
                if(job.Category == catogory)
                {
                    Temp.Add(job);
                }
            }

            // Each job leaves its path's waiting set and UniqueDict and goes back to the pool; the
            // object keeps the SprProxy sprite.
            for (int i = 0; i < Temp.Count; i++)
            {
                ChangeSprJob job = Temp[i];
                // 存在waitQ 里面
                WaitingQueue[job.Path].Remove(job);
                UniqueDict.Remove(job.Obj);
                ReleaseJob(job);
            }
            Temp.Clear();
        }

        /// <summary>
        /// Every Image under obj, inactive ones included, that carries the tag loses its sprite,
        /// and sprBook records it as using no atlas, so a later GC may unload that atlas.
        /// </summary>
        public static void ClearSprite(GameObject obj)
        {
            List<Image> childs = TMP_IMAGE_LIST;
            childs.Clear();
            obj.GetComponentsInChildren(true, childs);
            for (int i = 0; i < childs.Count; i++)
            {
                Image ren = childs[i];
                if (ren.gameObject.CompareTag(DYM_ICON_TAG))
                {
                    ren.sprite = null;
                    sprBook.RecordSprAtlas(ren.gameObject, null);
                }
            }
        }

        /// <summary>
        /// path is a short name normalized through GetRealSprPath and lowercased. An empty name
        /// puts the atlas texture on a RawImage instead of a named sprite.
        /// </summary>
        public static void ChangeSprite(GameObject obj, string path, string name, string category, bool nativeSize = true)
        {
            path = UniqueString.ToLower(GetRealSprPath(path));
            bool hasName = !string.IsNullOrEmpty(name);

            ChangeSprJob job = null;

            bool resLoad = ResMgr.IsAssetLoaded(path);
            // 加载过了
            if (resLoad)
            {
                // The atlas is loaded but obj still has a pending job.
                if (UniqueDict.TryGetValue(obj, out job))
                {
                    // 路径不一样
                    if (path != job.Path)
                    {
                        // A job waiting on another atlas leaves its waiting set and UniqueDict,
                        // and the new atlas is applied at once.
                        WaitingQueue[job.Path].Remove(job);
                        if(!WaitingQueue.ContainsKey(path))
                        {
							WaitingQueue[path] = new HashSet<ChangeSprJob>();
                        }
						UniqueDict.Remove(obj);
                        DoRealJob(path, name, obj, category, nativeSize);
                    }
                    else
                    {
                        // The job is for this same atlas, so it is updated and runs when
                        // RecordSprAtlas records this path.
                        job.Obj = obj;
                        job.Name = name;
                        job.Path = path;
                        job.Category = category;
                        job.NativeSize = nativeSize;
                    }
                }
                else
                {
        				// Loaded and nothing pending, so the change is applied now.
        				DoRealJob(path, name, obj, category, nativeSize);
                }
            }
            else
            {
                // ResMgr.SprProxy is shown until the atlas arrives: on an Image, or else a
                // SpriteRenderer, or its texture on the RawImage when no name is given.
                if (hasName)
                {
                    Image img = obj.GetComponent<Image>();
                    if (img)
                        img.sprite = ResMgr.SprProxy;
                    else
                    {
                        SpriteRenderer rdr = obj.GetComponent<SpriteRenderer>();
                        if (rdr)
                            rdr.sprite = ResMgr.SprProxy;
                    }
                }
                else
                    obj.GetComponent<RawImage>().texture = ResMgr.SprProxy.texture;

                // While waiting, sprBook records obj as holding no atlas.
                sprBook.RecordSprAtlas(obj, null);

                if (!WaitingQueue.ContainsKey(path))
				{
					WaitingQueue[path] = new HashSet<ChangeSprJob>();
				}

                //加载中如果再次设置新的Job
                if(!UniqueDict.TryGetValue(obj, out job))
                {
                    // The first pending request for obj takes a pooled job; a repeat request
                    // reuses the existing one.
                    job = GetJob();
                    UniqueDict[obj] = job;
                    job.Obj = obj;
                    job.Path = path;
                }

				// A reused job waiting on another atlas leaves that set, so it runs once, for the
				// latest path.
				if(job.Path != path)
				{
					WaitingQueue[job.Path].Remove(job);
				}

				WaitingQueue[path].Add(job);
				job.Obj = obj;
				job.Name = name;
				job.Path = path;
				job.Category = category;
                job.NativeSize = nativeSize;

                // Waiting jobs run when RecordSprAtlas receives the proxy for this path.
                ResMgr.LoadSprAtlas(path);
            }
        }

        /// <summary>
        /// Works with an atlas that is already loaded. It applies the change, records obj's atlas
        /// in sprBook for GC, counts the category against the path and tags the object so
        /// ClearSprite can find it.
        /// </summary>
        private static void DoRealJob(string path, string name, GameObject obj, string category, bool nativeSize)
        {
            if (!string.IsNullOrEmpty(name))
            {
                Sprite spr = GetSprite(path, name, obj, category, nativeSize);
                ApplySpriteChange(obj, path, spr, category, nativeSize);
            }
            else
            {
                ApplyTexture(path, obj, category, nativeSize);
            }

            sprBook.RecordSprAtlas(obj, path);
            AddAtlasRef(category, path);

            if (!obj.CompareTag(DYM_ICON_TAG))
            {
                obj.tag = DYM_ICON_TAG;
            }
        }

        /// <summary>
        /// Image takes priority over SpriteRenderer. On an Image, nativeSize resizes it to the
        /// sprite, and any nonzero border switches it to Sliced; a borderless sprite leaves the
        /// type unchanged.
        /// </summary>
        private static void ApplySpriteChange(GameObject obj, string path, Sprite spr, string category, bool nativeSize)
        {
            Image img = obj.GetComponent<Image>();
            if (img)
            {
                img.sprite = null;
                img.sprite = spr;
                if (nativeSize)
                    img.SetNativeSize();
                Vector4 border = spr.border;
                if (border.x > 0 || border.y > 0 || border.z > 0 || border.w > 0)
                    img.type = Image.Type.Sliced;
            }
            else
            {
                SpriteRenderer rdr = obj.GetComponent<SpriteRenderer>();
                if (rdr)
                {
                    rdr.sprite = null;
                    rdr.sprite = spr;
                }
            }
        }

        /// <summary>
        /// AddAtlasRef runs here and again in DoRealJob; the repeat adds nothing because both
        /// stores ignore duplicates.
        /// </summary>
        private static void ApplyTexture(string path, GameObject obj, string category, bool nativeSize = true)
        {
            SpriteAtlasProxy proxy = ResMgr.GetCommonAsset(path) as SpriteAtlasProxy;
            if (proxy)
            {
              RawImage img = obj.GetComponent<RawImage>();
              img.texture = proxy.tex;
              if (nativeSize)
                  img.SetNativeSize();
              AddAtlasRef(category, path);
            }
            else
            {
                Service.Log.UnityError(string.Format("Failed to ApplyTexture {0}", path));
            }
        }

        /// <summary>
        /// Records the atlas from ResMgr on first use, then returns the sprite at the index of name
        /// in the matching name array.
        /// </summary>
        private static Sprite GetSprite(string path, string name, GameObject obj, string category, bool nativeSize)
        {
            if(!dictSpr.ContainsKey(path))
            {
                SpriteAtlasProxy res = ResMgr.GetCommonAsset(path) as SpriteAtlasProxy;
                RecordSprAtlas(path, res);
            }

			Sprite[] sprs = dictSpr[path];
            string[] names;
			dictName.TryGetValue(path, out names);
            int idx = Array.IndexOf(names, name);
            return dictSpr[path][idx];
        }

        /// <summary>
        /// Links category and path both ways; repeated calls add nothing because the set and the
        /// Contains check ignore duplicates.
        /// </summary>
        private static void AddAtlasRef(string category, string path)
        {
            HashSet<string> categorys;
            if (!spr2Catetory.TryGetValue(path, out categorys))
            {
                categorys = new HashSet<string>();
                spr2Catetory[path] = categorys;
            }

            categorys.Add(category);

            // 分类加载
            List<string> category2Sprs;
            if(!category2Spr.TryGetValue(category, out category2Sprs))
            {
                category2Sprs = new List<string>(4);
                category2Spr[category] = category2Sprs;
            }

            if(!category2Sprs.Contains(path))
                category2Sprs.Add(path);
        }


        /// <summary>
        /// A short name maps to its atlas path, for example ui gives texturepack/ui/ui.
        /// </summary>
        public static string GetRealSprPath(string path)
        {
            return string.Format("texturepack/{0}/{1}", path , path);
        }
    }
}
