/*
 * Loads a remote or local image into one or more Image components without blocking. Each URL is
 * loaded by a single coroutine started on DaldarelGlobal.stageMgr, and every Image that asks for
 * the same URL in the meantime joins that load's waiting list. Sources are tried in this order:
 * the URL as a local file path, then a cached PNG keyed by the URL's MD5 hash, then a download
 * that writes that cached copy. When a load ends, the waiting Images get sprites, Lua is notified,
 * and the URL's entry is removed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using daldarel;

namespace Assets.Script.UIComponent.ext
{

    public class ImageLoader
    {
        /// <summary>
        /// Maps each URL being loaded to the Images waiting on it. A key exists only while its
        /// coroutine runs, which is how duplicate requests are detected.
        /// </summary>
        private static Dictionary<string, List<Image>> LoadingListMap = new Dictionary<string, List<Image>>();

        private static string CachePath = "imgCache";

        public static void SetAsyncImage(Image img, string imgUrl)
        {
            List<Image> imgList = null;
            // A load for this URL is already running, so the image just waits for it and no second
            // coroutine starts.
            if (LoadingListMap.TryGetValue(imgUrl, out imgList))
            {
                imgList.Add(img);
                return;
            }
            // The entry must be registered before any coroutine starts, because each coroutine
            // looks the URL up in the map when it finishes.
            imgList = new List<Image>();
            imgList.Add(img);
            LoadingListMap[imgUrl] = imgList;

            if (File.Exists(imgUrl))
            {
                DaldarelGlobal.stageMgr.StartCoroutine(LoadLocalImage(imgUrl));
            }
            else if (File.Exists(GetImgCacheDir(imgUrl)))
            {
                DaldarelGlobal.stageMgr.StartCoroutine(LoadLocalCacheImage(imgUrl));
            }
            else
            {
                DaldarelGlobal.stageMgr.StartCoroutine(DownloadImage(imgUrl));
            }
        }

        private static IEnumerator DownloadImage(string imgUrl)
        {
            WWW w = new WWW(imgUrl);
            yield return w;
            // On a download error no image is touched. Lua gets a failure notification with size
            // 0, and the waiting list is dropped, so the next request starts over.
            if (w.error != null)
            {
                GameLuaMain.Instance?.LuaNotify(new object[] { GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, false, 0 });

                LoadingListMap[imgUrl].Clear();
                LoadingListMap.Remove(imgUrl);
            }
            else
            {
                Texture2D tx = w.texture;
                string contentType = w.responseHeaders["CONTENT-TYPE"].ToLower();
                // The content type is lowercased and matched by substring, so "image/jpeg" or
                // "image/png" passes, for example. Other types skip caching, sprite assignment and
                // the notification, but the entry is still removed below.
                if (contentType.IndexOf("jpg") != -1 || contentType.IndexOf("jpeg") != -1 || contentType.IndexOf("png") != -1 || contentType.IndexOf("gif") != -1)
                {
                    // The texture is re-encoded as PNG whatever its source format, so the cached
                    // file is always PNG.
                    byte[] bytes = tx.EncodeToPNG();
                    string dir = GetImgCachePath(imgUrl);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(GetImgCacheDir(imgUrl), bytes);

                    List<Image> imgLoadList = LoadingListMap[imgUrl];
                    for (int i = 0; i < imgLoadList.Count; i++)
                    {
                        Image image = imgLoadList[i];
                        // The null check catches Images destroyed while the load ran; disabled
                        // Images are skipped and keep their old sprite.
                        if (image != null && image.enabled)
                        {
                            // Each Image gets its own sprite that covers the whole texture with a
                            // centered pivot, and all of these sprites share the one texture.
                            Sprite sprite = Sprite.Create(tx, new Rect(0, 0, tx.width, tx.height), new Vector2(0.5f, 0.5f));
                            image.sprite = sprite;
                        }

                    }
                    GameLuaMain.Instance?.LuaNotify(new object[] { GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "DownloadImage", imgUrl, true, w.size });
                }
                LoadingListMap[imgUrl].Clear();
                LoadingListMap.Remove(imgUrl);
            }
        }

        private static IEnumerator LoadLocalImage(string imgUrl)
        {
            //"file://" + path  在android真机下读取文件路径容易出现异常错误，建议增加一个 '/'
            string url = "file:///" + imgUrl;
            WWW w = new WWW(url);
            yield return w;
            Texture2D tx = w.texture;

            List<Image> imgLoadList = LoadingListMap[imgUrl];
            for (int i = 0; i < imgLoadList.Count; i++)
            {
                Image image = imgLoadList[i];
                if (image != null && image.enabled)
                {
                    Sprite sprite = Sprite.Create(tx, new Rect(0, 0, tx.width, tx.height), new Vector2(0.5f, 0.5f));
                    image.sprite = sprite;
                }

            }
            GameLuaMain.Instance?.LuaNotify(new object[] { GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "LoadLocalImage", imgUrl, true, w.size });

            LoadingListMap[imgUrl].Clear();
            LoadingListMap.Remove(imgUrl);
        }

        /// <summary>
        /// Reads the cached PNG from the hash path but keeps the original URL as the map key, so
        /// the same waiting list is served.
        /// </summary>
        private static IEnumerator LoadLocalCacheImage(string imgUrl)
        {
            //"file://" + path  在android真机下读取文件路径容易出现异常错误，建议增加一个 '/'
            string url = "file:///" + GetImgCacheDir(imgUrl);
            WWW w = new WWW(url);
            yield return w;
            Texture2D tx = w.texture;

            List<Image> imgLoadList = LoadingListMap[imgUrl];
            for (int i = 0; i < imgLoadList.Count; i++)
            {
                Image image = imgLoadList[i];

                if (image != null && image.enabled)
                {
                    Sprite sprite = Sprite.Create(tx, new Rect(0, 0, tx.width, tx.height), new Vector2(0.5f, 0.5f));
                    image.sprite = sprite;
                }

            }
            GameLuaMain.Instance?.LuaNotify(new object[] { GameLuaMain.NotifyType.IMG_DOWNLOAD_DONE, "LoadLocalCacheImage", imgUrl, true, w.size });

            LoadingListMap[imgUrl].Clear();
            LoadingListMap.Remove(imgUrl);
        }

        private static string GetImgCacheDir(String imgUrl)
        {
            // The hex MD5 of the UTF-8 URL, with the dashes removed, is 32 characters long, and
            // its last four characters name two folder levels. For example, a hash ending in
            // ...A1B2 is stored under imgCache/A1/B2/ with the full hash as the file name.
            string str = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(imgUrl))).Replace("-", "");
            string one = str.Substring(str.Length - 4, 2);
            string two = str.Substring(str.Length - 2, 2);
            return GetHeadPath() + "/" + CachePath + "/" + one + "/" + two + "/" + str;
        }

        /// <summary>
        /// Uses the same hash as GetImgCacheDir but returns only the folder, ending with a slash,
        /// which DownloadImage creates before writing the file.
        /// </summary>
        private static string GetImgCachePath(String imgUrl)
        {
            string str = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(imgUrl))).Replace("-", "");
            string one = str.Substring(str.Length - 4, 2);
            string two = str.Substring(str.Length - 2, 2);
            return GetHeadPath() + "/" + CachePath + "/" + one + "/" + two + "/";
        }

        private static string GetHeadPath()
        {
            return Application.temporaryCachePath;
        }
    }
}
