/*
 * Loads images into UI Images by URL, sharing a single load for each URL among every Image waiting
 * on it, and caches downloads on disk. SetAsyncImage records the latest URL per Image and its
 * category, then starts one coroutine on DaldarelGlobal.stageMgr, reading a local file, the
 * MD5-named cache file or the network. Each loader gives a sprite only to Images that still want
 * that URL, are enabled and whose category is still registered, then notifies Lua. Textures made
 * here are tracked per category for UnloadAll; DownloadImage4Lua, SetTex and UnloadTex form a
 * separate path where Lua receives the texture.
 */
using UnityEngine;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using daldarel.res;

namespace daldarel.ui
{
    public class ImageLoader2
    {
        /// <summary>
        /// Images waiting per URL; an entry exists only while a loader for that URL runs, and its
        /// presence is what stops a second load from starting.
        /// </summary>
        private static Dictionary<string, List<Image>> LoadingListMap = new Dictionary<string, List<Image>>();
        /// <summary>
        /// URL each Image most recently asked for; a finished load skips Images whose entry points
        /// elsewhere or is gone, so only the latest request wins.
        /// </summary>
        private static Dictionary<Image, string> Image2Path = new Dictionary<Image, string>();
        /// <summary>
        /// Images registered per category; once UnloadAll removes a category, loads started under
        /// it skip every Image.
        /// </summary>
        private static Dictionary<string, List<Image>> Catetory2Image = new Dictionary<string, List<Image>>();
        /// <summary>
        /// Textures created by the loaders, grouped by the category of the request that started the
        /// load, for UnloadAll to destroy.
        /// </summary>
        private static Dictionary<string, List<Texture2D>> Catetory2Tex = new Dictionary<string, List<Texture2D>>();
        /// <summary>
        /// Every texture created by the loaders; DestroyLoadedTexture acts only on textures in this
        /// set, so sprites from other sources survive.
        /// </summary>
        private static HashSet<Texture2D> LoadedTex = new HashSet<Texture2D>();
        /// <summary>
        /// Folder under Application.temporaryCachePath that holds the disk cache.
        /// </summary>
        static string CachePath = "imgCache";

        /// <summary>
        /// Repeat calls for one URL share one load: the first creates the waiting list and starts a
        /// coroutine, and later calls only join it. Calling again for the same Image with a new URL
        /// overwrites Image2Path, so the older load skips it. Source order is imgUrl as an existing
        /// file, then the cached file, then a network download.
        /// </summary>
        public static void SetAsyncImage(Image img, string imgUrl, string catetory)
        {
            List<Image> l, l1;
            Image2Path[img] = imgUrl;

            // 分类下载
            if(!Catetory2Image.TryGetValue(catetory, out l1))
            {
                l1 = new List<Image>();
                Catetory2Image[catetory] = l1;
            }

            // Keeps an Image from being registered twice under one category.
            if(!l1.Contains(img))
            {
                l1.Add(img);
            }

            // 该url正在下在
            if (LoadingListMap.TryGetValue(imgUrl, out l))
            {
                // Joining the running load means the URL is fetched once, whatever the number of
                // Images.
                l.Add(img);
                return;
            }

            l = new List<Image>();
            l.Add(img);
            LoadingListMap[imgUrl] = l;

            if (File.Exists(imgUrl)) // local file
            {
                DaldarelGlobal.stageMgr.StartCoroutine(LoadLocalImage(imgUrl, catetory));
            }
            else if (File.Exists(GetImgCacheDir(imgUrl)))
            {
                DaldarelGlobal.stageMgr.StartCoroutine(LoadLocalCacheImage(imgUrl, catetory));
            }
            else  //download
            {
                DaldarelGlobal.stageMgr.StartCoroutine(DownloadImage(imgUrl, catetory));
            }
        }

        /// <summary>
        /// Frees the sprite being replaced on an Image. It returns early for a null sprite, a null
        /// texture or a texture this class did not create. Otherwise it removes the texture from
        /// every category list, forgets it and destroys both the texture and the sprite.
        /// </summary>
        private static void DestroyLoadedTexture(Sprite sprite)
        {
            if (sprite == null)
                return;
            if (sprite.texture == null)
                return;
            if (!LoadedTex.Contains(sprite.texture))
                return;

            foreach(var category in Catetory2Tex.Keys)
            {
                var texList = Catetory2Tex[category];
                if(texList.Remove(sprite.texture))
                {
                    Debug.LogFormat("DestroyLoadedTexture remove success!! from:{0}  after:{1}", category, texList.Count);
                }
            }

            LoadedTex.Remove(sprite.texture);
            GameObject.Destroy(sprite.texture);
            GameObject.Destroy(sprite);
        }

        /// <summary>
        /// On error, Lua gets a failure notice with size 0 and the waiting list is dropped, leaving
        /// Images as they were. On success the texture is tracked, then cached, applied and
        /// reported with w.size, but only when the Content-Type names jpg, jpeg, png or gif.
        /// </summary>
        private static IEnumerator DownloadImage(string imgUrl, string catetory)
        {
            WWW w = new WWW(imgUrl);
            yield return w;

            if (w.error != null)
            {
                GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, false, 0);

                LoadingListMap[imgUrl].Clear();
                LoadingListMap.Remove(imgUrl);
            }
            else
            {
                Texture2D texture = w.texture;
                LoadedTex.Add(texture);

                List<Texture2D> Texs;
                if(!Catetory2Tex.TryGetValue(catetory, out Texs))
                {
                    Texs = new List<Texture2D>();
                    Catetory2Tex[catetory] = Texs;
                }
                Texs.Add(texture);

                bool b = false;

                // For any other type nothing is cached or applied and no success notice is sent; b
                // stays false, so the texture is destroyed below.
                string type = w.responseHeaders["CONTENT-TYPE"].ToLower();
                if (type.IndexOf("jpg") != -1
                    || type.IndexOf("jpeg") != -1 || type.IndexOf("png") != -1 || type.IndexOf("gif") != -1)
                {
                    // Stored as PNG whatever the source format, so a later LoadLocalCacheImage
                    // reads PNG bytes.
                    byte[] data = texture.EncodeToPNG();
                    // GetImgCachePath returns the folder to create; GetImgCacheDir returns the
                    // file path inside it.
                    string dir = GetImgCachePath(imgUrl);

                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(GetImgCacheDir(imgUrl), data);

                    List<Image> l = LoadingListMap[imgUrl];
                    for (int i = 0; i < l.Count; i++)
                    {
                        Image img = l[i];
                        string path;

                        // Applies only if the Image still wants this URL, its category is still
                        // registered, it is not destroyed and it is enabled; a disabled Image
                        // keeps its Image2Path entry but misses this load.
                        if (Image2Path.TryGetValue(img, out path) && Catetory2Image.ContainsKey(catetory)
                            && img != null
                            && img.enabled
                            && path.Equals(imgUrl))
                        {
                            // The sprite covers the whole texture, with its pivot at the center.
                            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                            // Frees the previous sprite before the new one goes in, if this class
                            // made it.
                            DestroyLoadedTexture(img.sprite);
                            img.sprite = null;
                            img.sprite = sprite;
                            // Removing the mapping marks the request as done; if the same Image
                            // joined the list twice, its second entry fails the check, so no
                            // second sprite is made.
                            Image2Path.Remove(img);
                            b = true;
                        }
                    }

                    GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, true, w.size);
                }
                // Dropping the entry lets a later SetAsyncImage for this URL start fresh, reading
                // the cache file once it has been written.
                LoadingListMap[imgUrl].Clear();
                LoadingListMap.Remove(imgUrl);

                // No Image took the texture, so it is untracked and destroyed rather than left in
                // the category list.
                if(!b)
                {
                    Texs.Remove(texture);
                    UnityEngine.GameObject.Destroy(texture);
                }
            }

            w.Dispose();
        }

        private static IEnumerator LoadLocalImage(string imgUrl, string catetory)
        {
            string path = "file:///" + imgUrl;
            WWW w = new WWW(path);
            yield return w;

            Texture2D texture = w.texture;

            LoadedTex.Add(texture);

            List<Texture2D> Texs;
            if (!Catetory2Tex.TryGetValue(catetory, out Texs))
            {
                Texs = new List<Texture2D>();
                Catetory2Tex[catetory] = Texs;
            }
            Texs.Add(texture);

            bool b = false;

            List<Image> l = LoadingListMap[imgUrl];
            for (int i = 0; i < l.Count; i++)
            {
                Image img = l[i];
                string path1;

                if (Image2Path.TryGetValue(img, out path1) && Catetory2Image.ContainsKey(catetory)
                    && img != null
                    && img.enabled
                    && path1.Equals(imgUrl))
                {
                    Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                    DestroyLoadedTexture(img.sprite);
                    img.sprite = null;
                    img.sprite = sprite;
                    Image2Path.Remove(img);
                    b = true;
                }
            }

            if (!b)
            {
                Texs.Remove(texture);
                UnityEngine.GameObject.Destroy(texture);
            }

            GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "LoadLocalImage", imgUrl, true, w.size);

            LoadingListMap[imgUrl].Clear();
            LoadingListMap.Remove(imgUrl);

            w.Dispose();
        }

        /// <summary>
        /// Same as LoadLocalImage but reads the cached PNG at GetImgCacheDir(imgUrl), and reports
        /// to Lua as LoadLocalCacheImage.
        /// </summary>
        private static IEnumerator LoadLocalCacheImage(string imgUrl, string catetory)
		{
			string path = "file:///" + GetImgCacheDir(imgUrl);
			WWW w = new WWW(path);
			yield return w;

            Texture2D texture = w.texture;

            LoadedTex.Add(texture);

            List<Texture2D> Texs;
            if (!Catetory2Tex.TryGetValue(catetory, out Texs))
            {
                Texs = new List<Texture2D>();
                Catetory2Tex[catetory] = Texs;
            }
            Texs.Add(texture);

            bool b = false;

            List<Image> l = LoadingListMap[imgUrl];
			for (int i = 0; i < l.Count; i++)
			{
				Image img = l[i];
                string path1;

				if (Image2Path.TryGetValue(img, out path1) && Catetory2Image.ContainsKey(catetory)
                    && img != null
                    && img.enabled
                    && path1.Equals(imgUrl))
				{
					Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                    DestroyLoadedTexture(img.sprite);
					img.sprite = null;
					img.sprite = sprite;
					Image2Path.Remove(img);
					b = true;
				}
			}

            if (!b)
            {
                Texs.Remove(texture);
                UnityEngine.GameObject.Destroy(texture);
            }

			GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "LoadLocalCacheImage", imgUrl, true, w.size);

			LoadingListMap[imgUrl].Clear();
            LoadingListMap.Remove(imgUrl);

			w.Dispose();
		}

        //一级缓存路径
        static string GetImgCacheDir(string imgUrl)
        {
            // The name is the URL's MD5 as 32 uppercase hex characters with the dashes removed.
            // The last four characters pick two nested folders: a hash ending in A1B2 gives
            // <temporaryCachePath>/imgCache/A1/B2/<full hash>. This spreads files over up to 65536
            // leaf folders.
            string folderName = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(imgUrl))).Replace("-", "");
            string subFolder1 = folderName.Substring(folderName.Length - 4, 2);
            string subFolder2 = folderName.Substring(folderName.Length - 2, 2);
            return GetHeadPath() + "/" + (CachePath + "/" + subFolder1 + "/" + subFolder2 + "/") + folderName;
        }

        /// <summary>
        /// 返回头像缓存文件夹目录
        /// </summary>
        static string GetImgCachePath(string imgUrl)
        {
            // Same hash and folders as GetImgCacheDir but returns only the folder, ending in a
            // slash, which DownloadImage creates before writing.
            string folderName = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(imgUrl))).Replace("-", "");
            string subFolder1 = folderName.Substring(folderName.Length - 4, 2);
            string subFolder2 = folderName.Substring(folderName.Length - 2, 2);
            
            return GetHeadPath() + "/" + (CachePath +"/"+ subFolder1 + "/" + subFolder2 + "/");
        }

        static string GetHeadPath()
        {
            return Application.temporaryCachePath;
        }

        /// <summary>
        /// Clears the sprite of each live Image in the category and drops its Image2Path entry. It
        /// then removes the category, so loads started under it skip these Images and destroy their
        /// texture. Last, it destroys every texture recorded under the category; the Sprite objects
        /// are only detached here.
        /// </summary>
        public static void UnloadAll(string catetory)
        {
            List<Image> l;
            if(Catetory2Image.TryGetValue(catetory, out l))
            {
                for (int i = 0; i < l.Count; i++)
                {
                    Image img = l[i];

                    if (img == null)
                        continue;

                    img.sprite = null;
                    Image2Path.Remove(img);
                }
            }

            Catetory2Image.Remove(catetory);

            List<Texture2D> Texs;
            if(Catetory2Tex.TryGetValue(catetory, out Texs))
            {
                Debug.LogFormat("UnloadAll  {0}  count:{1}", catetory, Texs.Count);
                for(int i = 0; i < Texs.Count; ++i)
                {
                    var tex = Texs[i];
                    LoadedTex.Remove(tex);
                    if (tex != null)
                        GameObject.Destroy(tex);
                }
            }

            Catetory2Tex.Remove(catetory);
        }

        /// <summary>
        /// Network load that bypasses the cache, the shared waiting lists and category tracking.
        /// The texture reaches Lua in the success notice, and from then on Lua owns it: SetTex
        /// shows it and UnloadTex frees it.
        /// </summary>
        public static void DownloadImage4Lua(Image img, string imgUrl, string catetory)
        {
            DaldarelGlobal.stageMgr.StartCoroutine(DownloadImage(img, imgUrl, catetory));
        }

        private static IEnumerator DownloadImage(Image img, string imgUrl, string catetory)
        {
            WWW w = new WWW(imgUrl);
            yield return w;

            if (w.error != null)
            {
                GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, false, 0);
            }
            else
            {
                Texture2D texture = w.texture;
                GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, true, w.size, texture);
            }

            w.Dispose();
        }

        /// <summary>
        /// Wraps the whole texture in a new center-pivot sprite. The texture is not tracked, so
        /// DestroyLoadedTexture and UnloadAll never free it.
        /// </summary>
        public static void SetTex(Image img, Texture2D tex)
        {
            Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            img.sprite = sprite;
        }

        public static void UnloadTex(Texture2D tex)
        {
            if (tex != null)
            {
                GameObject.Destroy(tex);
            }
        }
    }
}
