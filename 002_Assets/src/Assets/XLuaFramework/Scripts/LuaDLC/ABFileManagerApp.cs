/*
 * Keeps the bundle config shipped inside the app, under app_ab in streaming assets, and answers
 * whether a bundle is there and whether its hash matches. Init is a coroutine that reads
 * ab_cfg_app.json once through CheckResAB's WWW helper and fills a cache keyed by name.
 * CheckBundle and CheckInApp treat a missing cache as "not in app". GetABPath points a bundle at
 * the streaming-assets folder with zero offset.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using LitJson;
using daldarel.res;

using UnityEngine;

public class ABFileManagerApp
{
    public static string BundlePathName = "app_ab";
    /// <summary>
    /// Computed once, when the type is initialised, from BundlePathName.
    /// </summary>
    public static string AppResPath = ResUtils.GetStreamingAssetPath(BundlePathName);
    private static ABFileManagerApp instance;

    public static ABFileManagerApp Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ABFileManagerApp();
            }
            return instance;
        }
    }


    /// <summary>
    /// Maps bundle name to the app's config node. It is null until Init runs and stays empty if the
    /// json could not be read.
    /// </summary>
    Dictionary<string, ABConfig.ABNodeBase> cache;
    
    public ABConfig.ABNodeBase GetCfg(string name)
    {
        if(cache.ContainsKey(name))
        {
            return cache[name];
        }
        return null;
    }

    public void SetCfg(string name, ABConfig.ABNodeBase node)
    {
        cache[name] = node;
    }


    bool isInited = false;

    public IEnumerator Init(CheckResAB checkres)
    {
        if (!isInited)
        {
            var url = ResUtils.GetStreamingAssetPath4WWW(Path.Combine(ABFileManagerApp.BundlePathName, "ab_cfg_app.json"));
            daldarel.Service.Log.UnityLine("[checkres] ab_cfg_app.json path:\t" + url);
            cache = new Dictionary<string, ABConfig.ABNodeBase>();
            WWW www = new WWW(url);
            yield return checkres.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg1), "ab_cfg_app.json", false);
            if (checkres.WWWDownloadingSucceed)
            {
                var json = System.Text.Encoding.UTF8.GetString(www.bytes);
                var abCfg = JsonUtility.FromJson<ABConfig.ABResConfig>(json);
                foreach (var item in abCfg.nodes)
                {
                    cache[item.name] = item;
                }
            }
            else
            {
                daldarel.Service.Log.UnityLine("[checkres] ab_cfg_app.json not exist!");
            }
            www.Dispose();
        }
        // Set even when loading failed, so a later Init does not retry; the empty cache then makes
        // every bundle count as absent.
        isInited = true;
    }

    public void CheckBundle(daldarel.res.ABConfig.ABNodeBase node, ref int takeARest, out bool isExist, out bool isExpired)
    {
        if(cache == null)
        {
            isExist = false;
            isExpired = false;
            return;
        }
        // If the name is listed, the bundle exists, and any hash difference from node.hash marks
        // it expired. For example, equal hashes give exist true and expired false.
        var has = cache.ContainsKey(node.name);
        if (!has)
        {
            isExist = false;
            isExpired = false;
            return;
        }
        var appNode = cache[node.name];
        isExist = true;
        isExpired = appNode.hash != node.hash;
    }

    public bool CheckInApp(string bundleName)
    {
        if(cache == null)
        {
            return false;
        }
        return cache.ContainsKey(bundleName);
    }

    public void GetABPath(daldarel.res.ABConfig.ABInfo abInfo, daldarel.res.ABConfig.ABPath pathInfo)
    {
        pathInfo.fileName = abInfo.name;
        pathInfo.filePath = Path.Combine(ABFileManagerApp.AppResPath, abInfo.name);
        pathInfo.offset = 0;
        pathInfo.locate = daldarel.res.ABConfig.ABLocate.app;
    }
}
