/*
 * Builds static lookup tables from the bundle configuration in DaldarelGlobal.abCfg and answers
 * queries about asset bundles and the assets packed into them. Init must run first, because
 * InitConfig creates every dictionary and fills the name, index and asset-path maps. GetAssetInfo
 * and GetABInfo build their results lazily and cache them. They resolve an asset's bundle index to
 * a bundle name, that name to a node with its dependency list, and the node to a file location
 * chosen by the patch and app file managers. Asset paths are lowercased when stored and when
 * looked up, so asset matching ignores case.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using daldarel;

namespace daldarel.res
{
    public class ABConfig
    {
        /// <summary>
        /// idx -> ab名
        /// </summary>
        static Dictionary<int, string> m_idx2name;

        /// <summary>
        /// ab名 -> ab结点
        /// </summary>
        static Dictionary<string, ABNodeBase> m_name2bundle;

        /// <summary>
        /// 资源 -> ab结点
        /// </summary>
        static Dictionary<string, ABResBase> m_path2res;

        /// <summary>
        /// ab名 -> ab信息
        /// </summary>
        static Dictionary<string, ABInfo> m_name2ab;

        /// <summary>
        /// asset路径 -> asset信息
        /// </summary>
        static Dictionary<string, AssetInfo> m_path2asset;

        /// <summary>
        /// ab包定位,本地/补丁/远程
        /// </summary>
        public enum ABLocate
        {
            /// <summary>
            /// Returned by QueryLocate only when the bundle name has no node in the config.
            /// </summary>
            none,
            app,
            patch,
            remote
        }

        public class ABPath
        {
            public ABLocate locate;

            public string fileName;

            public string filePath;

            public ulong offset;
        }

        [Serializable]
        public class ABNodeBase
        {
            public string name;

            public int idx;

            public string hash;

            public int size;

            /// <summary>
            /// Indices of other bundles, matched against ABNodeBase.idx and turned into names by
            /// GetABInfo.
            /// </summary>
            public int[] depends;
        }

        [Serializable]
        public class ABResBase
        {
            public string path;

            public string ext;

            /// <summary>
            /// Index of the containing bundle, matched against ABNodeBase.idx through m_idx2name.
            /// </summary>
            public int bundle;
        }

        [Serializable]
        public class ABResConfig
        {
            public ABNodeBase[] nodes;

            public ABResBase[] assets;

            public int version;
        }

        public class ABInfo
        {
            public string name;

            /// <summary>
            /// The bundle's own name first, then the names of those dependencies whose index
            /// resolves; unresolved indices are left out.
            /// </summary>
            public string[] bundles;

            public ABNodeBase node;

            /// <summary>
            /// Set once by GetABPath and returned as is on later calls.
            /// </summary>
            public ABPath path;
        }

        public class AssetInfo
        {
            public string assetPath;

            public bool isScene;

            public ABResBase abRes;

            public ABInfo abInfo;

            /// <summary>
            /// Expects abInfo and abInfo.path to be set, as GetAssetInfo leaves them.
            /// </summary>
            public string Dump()
            {
                string result = "";

                result += string.Format("path:{0}\n", assetPath);
                result += string.Format("ab:{0}\n", abInfo.name);
                result += string.Format("local:{0}\n", abInfo.path.locate);
                result += string.Format("dir:{0}\n", abInfo.path.filePath);
                result += string.Format("bundles:{0}", string.Join(",", abInfo.bundles));

                return result;
            }
        }

        public delegate void ABErrorEvent(string str);
        public static event ABErrorEvent OnABError;

        public static void Log(string str)
        {
            daldarel.Service.Log.UnityLine(string.Format("[ABConfig]{0}", str));
        }

        /// <summary>
        /// A subscriber to OnABError takes over completely. Without one, the error is logged, and a
        /// message box is shown only once the loading progress UI is initialised. Confirming that
        /// box closes it, sets CheckResAB.FixMode and starts the update again.
        /// </summary>
        public static void ReportError(string msg)
        {
            if (OnABError != null)
            {
                OnABError(msg);
            }
            else
            {
                daldarel.Service.Log.UnityError(msg);
                if (!LoadingProgress.Progress.IsInited)
                    return;
                LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.LoadBundleOrAssetFailed), () =>
                {
                    LoadingProgress.Progress.CloseMsgBox();
                    CheckResAB.FixMode = true;
                    CheckResAB.StartUpdate();
                }, null, null, null);
            }
        }

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private ABConfig()
        {

        }

        public static string PatchPathName = "patches";
        /// <summary>
        /// Computed once during type initialisation from PatchPathName as it is then, so later
        /// changes to PatchPathName do not reach it.
        /// </summary>
        public static string PatchPath = ResUtils.GetGoodPathForWrite(PatchPathName);

        public static string shaderBundleName = "shader.ab";
        public static string fontBundleName = "font.ab";
        /// <summary>
        /// Built from the two name fields during type initialisation, so reassigning those fields
        /// afterwards leaves this array unchanged.
        /// </summary>
        public static string[] commonBundles = new string[] { shaderBundleName, fontBundleName };



        /// <summary>
        /// Compared exactly and case-sensitively with ABResBase.ext, so ext must carry the leading
        /// dot.
        /// </summary>
        static string SCENE_SUFFIX = ".unity";

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            Log("Init");
            InitConfig();
        }

        /// <summary>
        /// 初始化配置
        /// </summary>
        static void InitConfig()
        {
            // Recreating the maps also drops every cached ABInfo and AssetInfo, so calling Init
            // again rebuilds everything from the current abCfg.
            m_idx2name = new Dictionary<int, string>();
            m_name2bundle = new Dictionary<string, ABNodeBase>();
            m_path2res = new Dictionary<string, ABResBase>();
            m_name2ab = new Dictionary<string, ABInfo>();
            m_path2asset = new Dictionary<string, AssetInfo>();

            var abnum = DaldarelGlobal.abCfg.nodes.Length;
            for (var i = 0; i < abnum; i++)
            {
                var ab = DaldarelGlobal.abCfg.nodes[i];
                // A duplicate name or index overwrites the earlier entry, so the last node wins.
                m_name2bundle[ab.name] = ab;
                m_idx2name[ab.idx] = ab.name;
            }

            var resnum = DaldarelGlobal.abCfg.assets.Length;
            for (var i = 0; i < resnum; i++)
            {
                var res = DaldarelGlobal.abCfg.assets[i];
                // Only the key is lowercased; res.path keeps its configured case and is what
                // AssetInfo.assetPath shows.
                m_path2res[res.path.ToLower()] = res;
            }
        }

        /// <summary>
        /// 查询ab包属性
        /// </summary>
        /// <param name="name"></param>
        public static ABNodeBase GetABNode(string name, bool reportError = true)
        {
            if (m_name2bundle.ContainsKey(name))
            {
                return m_name2bundle[name];
            }
            // Passing false lets a caller probe for a bundle without triggering the error message
            // box.
            if (reportError)
                ReportError(string.Format("[ABConfig][GetABNode] 找不到ab包: {0}", name));
            return null;
        }

        /// <summary>
        /// 查询ab包名
        /// </summary>
        /// <param name="idx"></param>
        public static string GetABName(int idx, bool reportError = true)
        {
            if (m_idx2name.ContainsKey(idx))
            {
                return m_idx2name[idx];
            }
            if (reportError)
                ReportError(string.Format("[ABConfig][GetABName] 找不到ab包序号: {0}", idx));
            return null;
        }

        /// <summary>
        /// 查询资源
        /// </summary>
        /// <param name="path"></param>
        public static ABResBase GetABRes(string path, bool reportError = true)
        {
            // Lowercased to match the keys written by InitConfig.
            path = path.ToLower();
            if (m_path2res.ContainsKey(path))
            {
                return m_path2res[path];
            }
            if (reportError)
            {
                ReportError(string.Format("[ABConfig][GetABRes] 资源未打包: {0}", path));
            }
            return null;
        }

        public static ABInfo GetABInfo(string name)
        {
            // A cached ABInfo already has its path resolved.
            if (m_name2ab.ContainsKey(name))
                return m_name2ab[name];

            var abnode = GetABNode(name);
            if (abnode == null)
                return null;

            ABInfo abinfo = new ABInfo();
            abinfo.name = name;
            abinfo.node = abnode;

            // Example: a node depending on indices [3, 9], where 9 has no name, yields bundles
            // [name, name of 3]; GetABName reports index 9 and it is skipped.
            tempNames.Clear();
            tempNames.Add(name);
            var num = abnode.depends.Length;
            for (var i = 0; i < num; i++)
            {
                var dname = GetABName(abnode.depends[i]);
                if (dname != null)
                {
                    tempNames.Add(dname);
                }
            }
            // Copied out of the shared scratch list, so the next call's Clear does not affect this
            // array.
            abinfo.bundles = tempNames.ToArray();

            m_name2ab[name] = abinfo;

            // Called for its side effect of filling abinfo.path.
            GetABPath(abinfo);

            return abinfo;
        }

        /// <summary>
        /// 查询ab包所在位置(补丁、安装包、远程)
        /// </summary>
        /// <param name="bundleName"></param>
        public static ABLocate QueryLocate(string bundleName)
        {
            if (GetABNode(bundleName) == null)
            {
                return ABLocate.none;
            }
            // Patches are checked before the app, so a patched copy takes precedence over the one
            // shipped with the app; a known bundle found in neither place counts as remote.
            if (ABFileManagerPatch.Instance.CheckInPatches(bundleName))
            {
                return ABLocate.patch;
            }
            if (ABFileManagerApp.Instance.CheckInApp(bundleName))
            {
                return ABLocate.app;
            }
            return ABLocate.remote;
        }

        public static ABPath GetABPath(ABInfo abInfo)
        {
            if (abInfo.path != null)
            {
                return abInfo.path;
            }

            ABPath path = new ABPath();

            if (ABFileManagerPatch.Instance.CheckInPatches(abInfo.name))
            {
                ABFileManagerPatch.Instance.GetABPath(abInfo, path);
            }
            else if (ABFileManagerApp.Instance.CheckInApp(abInfo.name))
            {
                ABFileManagerApp.Instance.GetABPath(abInfo, path);
            }
            else
            {
                // A bundle found in neither place also gets its path from the patch manager, so a
                // remote bundle is resolved the same way as a patched one.
                ABFileManagerPatch.Instance.GetABPath(abInfo, path);
            }

            // Cached on the ABInfo, so the location is decided once per Init; a bundle that shows
            // up in patches later keeps its earlier path until Init rebuilds the caches.
            abInfo.path = path;

            return path;
        }

        public static AssetInfo GetAssetInfo(string path)
        {
            // The cache key is lowercase, while assetInfo.assetPath keeps the configured case.
            path = path.ToLower();
            if (m_path2asset.ContainsKey(path))
                return m_path2asset[path];

            var abRes = GetABRes(path);
            if (abRes == null)
                return null;

            // Example: abRes.bundle 5 becomes the name of the node whose idx is 5; an unknown
            // index is reported and gives null.
            var abInfoName = GetABName(abRes.bundle);
            if (abInfoName == null)
                return null;

            var assetInfo = new AssetInfo();
            assetInfo.assetPath = abRes.path;
            // An asset whose ext is ".unity" is marked as a scene.
            assetInfo.isScene = abRes.ext == SCENE_SUFFIX;
            assetInfo.abRes = abRes;
            assetInfo.abInfo = GetABInfo(abInfoName);

            m_path2asset[path] = assetInfo;

            return assetInfo;
        }

        /// <summary>
        /// A missing asset is only logged here, never passed to ReportError, unlike with GetABRes.
        /// </summary>
        public static bool HasAsset(string assetPath)
        {
            if (m_path2res.ContainsKey(assetPath.ToLower()))
            {
                return true;
            }

            Log($"[HasAsset] not find asset {assetPath}");

            return false;
        }

        /// <summary>
        /// Looks the name up in the same asset-path map, so sceneName must match a packed asset
        /// path, case aside.
        /// </summary>
        public static bool HasScene(string sceneName)
        {
            if (m_path2res.ContainsKey(sceneName.ToLower()))
            {
                return true;
            }

            Log($"[HasAsset] not find scene {sceneName}");

            return false;
        }

        /// <summary>
        /// Scratch list used only by GetABInfo; it is cleared at the start of each use.
        /// </summary>
        static List<string> tempNames = new List<string>();
    }
}
