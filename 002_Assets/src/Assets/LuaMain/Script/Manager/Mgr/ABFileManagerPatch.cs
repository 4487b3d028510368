/*
 * Keeps an in-memory map from bundle path to the MD5 hash last accepted for a file in the patch
 * directory. The map is saved as a text file of alternating path and hash lines. Init loads that
 * file once. SelfCheck and CheckBundle then use the map so that a bundle whose cached hash already
 * matches its config node is not hashed again, while hashes that CheckBundle computes are held in
 * a separate pending map. WritePatchCacheFile merges the pending map and any caller map into the
 * main map and rewrites the file; CheckAndSaveCache does this only after SelfCheck or AddBundle
 * has marked the cache dirty.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using daldarel.res;
using static daldarel.res.ABConfig;
using UnityEngine;
using daldarel;

public class ABFileManagerPatch
{
    private static ABFileManagerPatch instance;
    public static ABFileManagerPatch Instance
    {
        get
        {
            if(instance == null)
            {
                instance = new ABFileManagerPatch();
            }
            return instance;
        }
    }

    /// <summary>
    /// CheckBundle treats any key here as an existing file and compares only the stored hash.
    /// Entries must therefore be removed when the file disappears or fails its hash, which
    /// SelfCheck does.
    /// </summary>
    private Dictionary<string, PatchCacheItem> patchCacheMap = new Dictionary<string, PatchCacheItem>();

    /// <summary>
    /// Hashes computed by CheckFile, held apart from the main map until WritePatchCacheFile merges
    /// them. An entry may hold a hash that did not match the config; once merged, CheckBundle then
    /// reports that bundle as expired without reading the file again.
    /// </summary>
    private Dictionary<string, PatchCacheItem> cacheCalcMd5 = new Dictionary<string, PatchCacheItem>();

    private bool isInited = false;
    /// <summary>
    /// The file is read at most once per process, because isInited stays true after the first call.
    /// </summary>
    public IEnumerator Init()
    {
        if(!isInited){
            ReadPatchCacheFile();
        }
        isInited = true;
        yield return null;
    }

    private void ReadPatchCacheFile()
    {
        patchCacheMap.Clear();

        string cacheFile = Path.Combine(ABConfig.PatchPath, "cache_bundle_md5.txt");
        if (File.Exists(cacheFile))
        {
            string[] lines = File.ReadAllLines(cacheFile);            
            // Lines are read in pairs, path then hash, and the integer division drops an odd
            // trailing line; for example, 5 lines give 2 entries. Pairs with an empty path, or
            // whose file no longer exists under PatchPath, are skipped, so deleted bundles fall
            // out of the cache on load.
            for(int i = 0; i < lines.Length / 2; ++i){
                var path = lines[i*2];
                if(string.IsNullOrEmpty(path)){continue;}
                var hash = lines[i*2+1];
                
                if(!File.Exists(Path.Combine(ABConfig.PatchPath, path))){continue;}

                patchCacheMap[path] = new PatchCacheItem
                {
                    hash = hash
                };
            }

            daldarel.Service.Log.UnityLine(string.Format("[ReadPatchCacheFile] hash cache file exist {0} : {1}", patchCacheMap.Count, cacheFile));
        }
        else
        {
            daldarel.Service.Log.UnityLine("[ReadPatchCacheFile] hash cache file not exist");
        }
    }

    /// <summary>
    /// Computed hashes are merged first, so newCache wins for any key present in both. The whole
    /// file is then rewritten rather than appended. The pending map is cleared so that a later
    /// write cannot reapply old computed hashes over newer entries added by AddBundle.
    /// </summary>
    public void WritePatchCacheFile(Dictionary<string, PatchCacheItem> newCache = null)
    {
        if(cacheCalcMd5 != null){
            foreach(var item in cacheCalcMd5)
            {
                patchCacheMap[item.Key] = item.Value;
            }
        }
        
        if(newCache != null)
        {
            foreach(var item in newCache)
            {
                patchCacheMap[item.Key] = item.Value;
            }
        }

        using (var file = new StreamWriter(Path.Combine(ABConfig.PatchPath, "cache_bundle_md5.txt")))
        {
            foreach (var item in patchCacheMap)
            {
                file.WriteLine(item.Key);
                file.WriteLine(item.Value.hash);
            }
        }
        cacheCalcMd5.Clear();
        daldarel.Service.Log.UnityLine("[ABFileManagerPatch] WritePatchCacheFile.");
    }

    /// <summary>
    /// Missing files are dropped from the cache. An existing file is hashed again when fixMode is
    /// on, when it is uncached, or when its cached hash differs from the node's; it stays cached
    /// only if the real MD5 equals the node hash. The coroutine yields once per hashed file to
    /// spread disk work over frames, and it sets the dirty flag at the end so that
    /// CheckAndSaveCache will persist the result.
    /// </summary>
    public IEnumerator SelfCheck(ABResConfig abCfg, bool fixMode = false)
    {
        foreach(var node in abCfg.nodes)
        {
            if(CheckExist(node.name))
            {
                if(fixMode || !patchCacheMap.ContainsKey(node.name) || patchCacheMap[node.name].hash != node.hash)
                {
                    string path = Path.Combine(ABConfig.PatchPath, node.name);
                    
                    // 拷贝的本地包比较，并重新验证本地的文件是否有效
                    // 因为有些文件是被用户不小心删除了，但是cache中记录他还是有效的文件
                    // 所以当第一次遇到了Bundle他本身已经纯在的时候，都需要重新检查他真实的文件信息
                    if(LuaUtils.GetFileMD5(path) != node.hash)
                    {
                        patchCacheMap.Remove(node.name);
                    }
                    else
                    {
                        patchCacheMap[node.name] = new PatchCacheItem{ 
                            fileName = node.name,
                            hash = node.hash
                        };
                    }
                    yield return null;
                }
            }
            else
            {
                patchCacheMap.Remove(node.name);
            }
        }
        isDirty = true;
        yield return null;
    }
    
    private bool CheckExist(string nodeName)
    {
        return File.Exists(Path.Combine(ABConfig.PatchPath, nodeName));
    }

    /// <summary>
    /// Records the computed hash in the pending map whether or not it matches. It also adds one
    /// unit of work to takeARest so the caller can pace itself.
    /// </summary>
    private bool CheckFile(string nodeName, string hash, ref int takeARest)
    {
        string path = Path.Combine(ABConfig.PatchPath, nodeName);
        string calcHash = LuaUtils.GetFileMD5(path);

        cacheCalcMd5[nodeName] = new PatchCacheItem
        {
            fileName = nodeName,
            hash = calcHash
        };

        if(calcHash != hash)
        {
            daldarel.Service.Log.UnityLine(string.Format("ABFileManagerPatch CheckExists file invalid:{0} {1}<===>{2}", nodeName, calcHash, hash));
        }
        takeARest++;

        return calcHash == hash;
    }

    /// <summary>
    /// Uncached bundles are checked on disk and hashed, and with CheckResAB.FixMode on, cached ones
    /// are too. Otherwise the cache is trusted: isExist is true without touching disk. For example,
    /// if the cache holds hash A and the node wants B, isExpired is true and no file is read. The
    /// &amp;&amp; means a file that does not exist is never hashed.
    /// </summary>
    public void CheckBundle(ABNodeBase node, ref int takeARest ,out bool isExist, out bool isExpired)
    {
        if(!patchCacheMap.ContainsKey(node.name))
        {
            isExist = CheckExist(node.name);
            isExpired = isExist && !CheckFile(node.name, node.hash, ref takeARest);
        }
        else
        {
            // 当开启FixMode的时候，强制校验一次某些重要的文件
            if(CheckResAB.FixMode)
            {
                isExist = CheckExist(node.name);
                isExpired = isExist && !CheckFile(node.name, node.hash, ref takeARest);    
                return;
            }

            var 缓存记录 = patchCacheMap[node.name];
            isExist = true;
            isExpired = 缓存记录.hash != node.hash;
        }
    }

    public bool CheckInPatches(string bundleName)
    {
        if(patchCacheMap.ContainsKey(bundleName))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Points pathInfo at the whole file in the patch directory, with offset 0. It does not check
    /// that the file exists.
    /// </summary>
    public void GetABPath(ABInfo abInfo, ABPath pathInfo)
    {
        pathInfo.fileName = abInfo.name;
        pathInfo.filePath = Path.Combine(PatchPath, abInfo.name);
        pathInfo.offset = 0;
        pathInfo.locate = ABLocate.patch;
    }

    /// <summary>
    /// Marks the bundle as present and valid with the given md5, and sets the dirty flag so that
    /// the next CheckAndSaveCache writes it.
    /// </summary>
    public void AddBundle(string bundleName, string md5)
    {
        patchCacheMap[bundleName] = new PatchCacheItem
        {
            fileName = bundleName,
            hash = md5
        };
        isDirty = true;
    }

    bool isDirty = false;
    /// <summary>
    /// CheckBundle never sets the dirty flag. Hashes it computes therefore wait in the pending map
    /// until SelfCheck or AddBundle dirties the cache, or until WritePatchCacheFile is called
    /// directly.
    /// </summary>
    public void CheckAndSaveCache()
    {
        if(!isDirty)
        {
            return;
        }
        
        WritePatchCacheFile();

        isDirty = false;
    }
}
