/*
 * Loads the Lua DLC bundle config (ab_cfg_lua_dlc.json in streaming assets) once and indexes its
 * nodes by name. Init works like the app-bundle loader, but also keeps the parsed config in AbCfg.
 * CheckBundle reports a bundle as present whenever its name is listed and never reports it as
 * expired, since it compares no hash.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

using LitJson;
using daldarel.res;

using UnityEngine;

public class ABFileManagerLuaDLC
{
    static ABFileManagerLuaDLC instance;
    public static ABFileManagerLuaDLC Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ABFileManagerLuaDLC();
            }
            return instance;
        }
    }


    ABConfig.ABResConfig abCfg;

    /// <summary>
    /// Name-to-node index built by Init. GetCfg, SetCfg and CheckBundle use it directly, so Init
    /// must have run first.
    /// </summary>
    Dictionary<string, ABConfig.ABNodeBase> cache;

    public ABConfig.ABResConfig AbCfg
    {
        get
        {
            return abCfg;
        }

        set
        {
            abCfg = value;
        }
    }

    public ABConfig.ABNodeBase GetCfg(string name)
    {
        if (cache.ContainsKey(name))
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
            var url = ResUtils.GetStreamingAssetPath4WWW("ab_cfg_lua_dlc.json");
            daldarel.Service.Log.UnityLine("[checkres] ab_info_lua_dlc.json path:\t" + url);
            cache = new Dictionary<string, ABConfig.ABNodeBase>();
            WWW www = new WWW(url);
            yield return checkres.WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg1), "ab_cfg_lua_dlc.json", false);
            if (checkres.WWWDownloadingSucceed)
            {
                var json = System.Text.Encoding.UTF8.GetString(www.bytes);
                // The whole parsed config is kept for AbCfg, not only the index.
                abCfg = JsonUtility.FromJson<ABConfig.ABResConfig>(json);
                foreach (var item in abCfg.nodes)
                {
                    cache[item.name] = item;
                }
            }
            else
            {
                daldarel.Service.Log.UnityLine("[checkres] ab_cfg_lua_dlc.json not exist!");
            }
            www.Dispose();
        }
        // Marked as initialised even after a failed load, which leaves abCfg unchanged and the
        // cache empty.
        isInited = true;
    }

    public void CheckBundle(daldarel.res.ABConfig.ABNodeBase node, ref int takeARest, out bool isExist, out bool isExpired)
    {
        var has = cache.ContainsKey(node.name);
        if (!has)
        {
            isExist = false;
            isExpired = false;
            return;
        }
        isExist = true;
        isExpired = false;
    }
}
