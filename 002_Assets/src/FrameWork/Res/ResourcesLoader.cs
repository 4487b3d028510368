/*
 * Loads scenes and assets from the Resources folders and reports completion through EventCenter or
 * through a callback. Each preload request becomes a job in a first-in, first-out queue. Each path
 * in a job either starts a coroutine through ResLoader or, when resCache already holds it, counts
 * as done at once; every path gets a reference through AddAssetRef. After any path finishes,
 * OnAsyncJobDone releases jobs from the head of the queue only while they wait on nothing, so
 * completion notices go out in request order.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace daldarel.res
{
   public class ResourcesLoader : ILoader
   {
      public override void LoadLevelAsync(int id, string scene, bool additive)
      {
         if (!additive)
         {
            // A non-additive load first switches synchronously to the GameOver scene and asks
            // Unity to unload unreferenced assets; only then does the real scene start loading
            // asynchronously.
            SceneManager.LoadScene("GameOver");
            Resources.UnloadUnusedAssets();
         }
         ResLoader.Instance.StartAsyncLoad(DoLoadLevelAsync(id, scene, additive), scene);
      }

      public override void PreloadAssetsAsync(int id, string[] list, bool multi)
      {
         var job = new LoadingQueueJob();
         job.id = id;
         job.path = list;
         job.waitingCnt = job.path.Length;
         loadingQueue.AddLast(job);
         DoBeginAsyncLoad(job);
      }

      public override void PreloadAsset(string path, Action<string> onResLoaded)
      {
         var job = new LoadingQueueJob();
         // A single-path job carries id -1 and a callback, and OnAsyncJobDone invokes that
         // callback instead of raising an assets-loaded event.
         job.id = -1;
         job.path = new string[] { path };
         job.onResLoaded = onResLoaded;
         loadingQueue.AddLast(job);
         DoBeginAsyncLoad(job);
      }

      public override void LoadSync(string path)
      {
         if (!IsAssetLoaded(path))
         {
            if (!resCache.ContainsKey(path))
            {
               // Make sure a cache entry exists for the path before the synchronous result is
               // handed to OnAssetLoaded.
               resCache[path] = GetResItem(path);
            }
            var obj = Resources.Load(path);
            OnAssetLoaded(path, obj);
         }
      }

      IEnumerator DoLoadAssetAsync<TObject> (string path) where TObject : UnityEngine.Object
      {
         var op = Resources.LoadAsync<TObject>(path);
         while (!op.isDone)
         {
            yield return 0;
         }
         if (op.asset)
         {
            resCache[path].obj = op.asset;
         }
         else
         {
            Debug.LogError("[ResourcesLoader] -->Failed load asset: " + path);
         }
      }

      IEnumerator DoLoadLevelAsync(int id, string scene, bool additive)
      {
         AsyncOperation op = SceneManager.LoadSceneAsync(scene, additive ? UnityEngine.SceneManagement.LoadSceneMode.Additive : UnityEngine.SceneManagement.LoadSceneMode.Single);
         while (!op.isDone)
         {
            yield return null;
         }
         EventCenter.AddLevelLoaded(id);
      }

      bool checkPreload(string path)
      {
         // True when the path has no cache entry yet, meaning it still has to be loaded.
         return !resCache.ContainsKey(path);
      }

      void DoBeginAsyncLoad(LoadingQueueJob job)
      {
         job.waitingCnt = job.path.Length;
         if (job.waitingCnt > 0)
         {
            for (int i = 0; i < job.path.Length; ++i)
            {
               var path = job.path[i];
               if (checkPreload(path))
               {
                  AddAssetRef(path);
                  ResLoader.Instance.StartAsyncLoad(_LoadAssetsAsync(job, i), path);
               }
               else
               {
                  // Already cached, so count it as done at once and let the queue advance. The
                  // reference is still added, so each path entry of a job adds one reference.
                  AddAssetRef(path);
                  --job.waitingCnt;
                  OnAsyncJobDone();
               }
            }
         }
         else
         {
            // An empty path list completes at once, but its event still waits behind any earlier
            // unfinished job.
            OnAsyncJobDone();
         }
      }

      LinkedList<LoadingQueueJob> loadingQueue = new LinkedList<LoadingQueueJob>();
      class LoadingQueueJob
      {
         public int id;
         public string[] path;
         public int waitingCnt;
         public Action<string> onResLoaded;

      }
      void OnAsyncJobDone()
      {
         var node = loadingQueue.First;
         while (node != null)
         {
            var job = node.Value;
            // Stop at the first unfinished job. For example, if job A still waits for 2 assets
            // while job B behind it is done, B's notice is held until A finishes.
            if (job.waitingCnt > 0)
            {
               break;
            }

            if (job.onResLoaded != null)
            {
               job.onResLoaded(job.path[0]);
               OnPreloadDone(job.path, 1);
            }
            else
            {
               EventCenter.AddAssetsLoaded(job.id);
            }
            loadingQueue.RemoveFirst();
            node = loadingQueue.First;
         }
      }

      IEnumerator _LoadAssetsAsync(LoadingQueueJob job, int idx)
      {
         string p = job.path[idx];
         var op = Resources.LoadAsync(p);
         while (!op.isDone)
         {
            yield return 0;
         }
         if (op.asset != null)
         {
            OnAssetLoaded(p, op.asset);
         }
         else
         {
            Debug.LogErrorFormat("-->>>> Failed: pack[{0}]->asset[{1}]", job.id, p);
         }
         // Counted down on failure too, so a missing asset only logs an error and does not stall
         // the queue.
         --job.waitingCnt;
         OnAsyncJobDone();
      }

      public override bool IsPrefabExist(string path)
      {
         // Checks a path relative to the working directory; for example, "UI/Main" becomes
         // Assets/Resources/UI/Main.prefab.
         return File.Exists(string.Format("Assets/Resources/{0}.prefab", path));
      }
      public override bool IsFileExist(string path, string type)
      {
         return File.Exists(string.Format("Assets/Resources/{0}.{1}", path, type));
      }

      public override Shader DoLoadShader(string path, string name)
      {
         return Shader.Find(name);
      }

      public override Font GetFont()
      {
         return Resources.Load<Font>(FontPath);
      }

      public override string DumpRes()
      {
         var sb = new System.Text.StringBuilder();
         List<string> sortedRes = new List<string>();

         foreach (var item in resCache.Keys)
         {
            sortedRes.Add(item);
         }
         // Keys are sorted so the dump lists one "path<TAB>refCnt" line per cached path in a
         // stable order.
         sortedRes.Sort();

         foreach (var item in sortedRes)
         {
            sb.AppendLine(item + "\t" + resCache[item].refCnt);
         }
         return sb.ToString();
      }
   }
}
