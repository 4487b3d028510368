/*
 * Holds process-wide static settings for a Unity client and builds the server URLs it fetches
 * patches and config from. patchSvr starts as a built-in default and is rebuilt as
 * base/Branch/Platform whenever SetBootCfg or SetPatchesUrlIdx runs, so one of them must run
 * before the URL getters for a bootstrap config to take effect. The cfg getters also append
 * targetServer when one is set, while the res getters do not. Other members cache device and scene
 * lookups (screen size, UI adaption decision, main camera, vendor) on first access, and the rest
 * are plain get/set slots shared with callers such as the Lua layer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;
using daldarel;
using daldarel.res;
using static daldarel.res.ABConfig;
using System;

public static class DaldarelGlobal
{
    public const string MajorVersion = "5";
    public const string AppVersion = "4";
    public const string AppBuildTime = "2026-04-02 15:38:14";
    public const int OffsetIndex = 1000000;

    public static readonly string Branch = "jp";
    /// <summary>
    /// The setter stores the value as given, with no Branch or Platform appended, unlike SetBootCfg
    /// and SetPatchesUrlIdx which build the full path.
    /// </summary>
    public static string PatchSvr { get { return patchSvr; } set { patchSvr = value; } }

    public static bool ResLoaderTest = false;
    public static string scriptID = null;
    public static string CfgID = "release";
    public static bool checkUpdate = true;
    public static bool useDymMeshCombiner = true;
    public static bool DymHideOutOfView = false;
    public static List<string> DymRootName = new List<string>();

    public static string Platform = "pc";
    public static bool InEditor = false;
    public static string Vendor = "dradetec";

    public static string APP_ABS_PATH = "";

    private const string CfgSvr = "http://172.16.100.86:8081/patches";
    private static string patchSvr = "http://100.84.35.35:8888/patches/trunk/debug/pc";
	//没用到
    private static string dlcSvr = "http://100.84.35.35:8888/dlc/trunk/pc";

    public static string AppSettingStr = "";
    private static bool isLuaDirty = false;
    public static string[] bootstrapUrls = new string[] { };
    private static int dlcUrlIdx = 0;

    public static List<string> scriptData = new List<string>(8);
    public static MonoBehaviour stageMgr = null;
    public static string LuaScriptDataPath = null;
    public static string CfgDataPath = null;
    public static string SpbPath = null;
    public static Dictionary<string, string> patch2hashEx = null;
    public static ABResConfig abCfg = null;
    public static string ProductID = "m1";
    private static string playerName = "Unkonwn";
    private static string UUID = "unknown";
    private static Vendor.IVendor _vendor = null;
    private static GameObject mainCamera = null;
    private static string targetServer = string.Empty;
    private static int pictureQuality = 1;
    public static bool IsBugMaker = false;
    public static bool IsPackedScript = false;
    public static bool IsPackedConfig = false;
    public static bool CheckForDataServer = false;

    public static bool LuaDebuggerEnabled = false;
    /***********需要适配名单***********/
    public static string[] UiAdaptionBlackList;
    public static string[] UiAdaptionInnerBlackList;
    public static string[] NeedAdaptionDevicesTags;

    private static float HorizontalMarginPoint = 44.0f;
    private static float VerticalMarginPoint = 44.0f;
    /// <summary>
    /// With 44-point margins this gives an offset min of (88, 0) and max of (-88, 0), an 88-point
    /// inset on the left and right and none vertically; it works because static initializers run in
    /// textual order, after the margin fields above.
    /// </summary>
    public static Vector2 AdaptOffsetMin = new Vector2(HorizontalMarginPoint * 2, VerticalMarginPoint * 0);
    public static Vector2 AdaptOffsetMax = new Vector2( -HorizontalMarginPoint * 2 , 0);

    private enum NeedUIScale
    {
        UNKNOWN,
        YES,
        NO
    }
    /// <summary>
    /// Tri-state cache for NeedUIAdaption; UNKNOWN means the device check has not been run yet.
    /// </summary>
    private static NeedUIScale needUIScale = NeedUIScale.UNKNOWN;

    private static int originalScreenWidth = 0;
    private static int originalScreenHeight = 0;
    public static int CfgVersion = 0;
    public static int ResCfgVersion = 0;
    public static string LuaMd5Str = "";
    public static Dictionary<string, string> channelCfg = null; 

    /// <summary>
    /// stageMgr must be set before a non-empty bootstrapUrls list is used, since it hosts the
    /// coroutine; with no URLs the failure is reported straight to Lua instead.
    /// </summary>
    public static void UpdateBootstrap() 
    {
        UnityEngine.Debug.Log("Request Update Bootstrap");
        if (bootstrapUrls != null && bootstrapUrls.Length > 0)
            stageMgr.StartCoroutine(CheckResRoutine.SetBootstrapFromUrl(bootstrapUrls));
        else
            GameLuaMain.Instance.LuaNotify(GameLuaMain.NotifyType.CHECKRES_EVENT, "BOOTSTRAP_UPDATE_FAIL");
    }

    public static Bootstrap bootCfg
    {
        get; private set;
    }

    /// <summary>
    /// Lua文件是否发生变更（attention: 仅对PC有效）
    /// </summary>
    public static bool IsLuaDirty
    {
        get {
            return isLuaDirty;
        }
    }

    public static void SetBootCfg(Bootstrap cfg)
    {
        bootCfg = cfg;
        // Without a bootstrap config the built-in CfgSvr base is used; otherwise the first patch
        // URL is taken, which throws if PatchUrls is null or empty. A base "X" becomes "X/jp/pc"
        // with the default Branch and Platform.
        string patchUrl = bootCfg == null ? CfgSvr : bootCfg.PatchUrls[0];
        patchSvr = string.Format("{0}/{1}/{2}", patchUrl, Branch, Platform);
        Debug.Log("[SetBootCfg] patch url: " + patchSvr);
    }

    public static int GetPatchUrlCnt()
    {
        // Reports 1 when there is no bootstrap list, matching the single CfgSvr fallback in
        // SetPatchesUrlIdx, so callers can walk indices 0 to count-1 either way.
        if (bootCfg == null || bootCfg.PatchUrls == null)
            return 1;

        return bootCfg.PatchUrls.Length;
    }

    public static void SetPatchesUrlIdx(int idx)
    {
        // idx is not range-checked; it must be below GetPatchUrlCnt() when a bootstrap config is
        // present.
        string patchUrl = bootCfg == null ? CfgSvr : bootCfg.PatchUrls[idx];
        patchSvr = string.Format("{0}/{1}/{2}", patchUrl, Branch, Platform);
        Debug.Log("[SetPatchesUrlIdx] patch url: " + patchSvr);
    }

    public static string GetAndroidInfo(string className, string params1, string params2, string params3)
    {
        return null;
    }

    public static bool IsOpenBugMaker
    {
        get
        {
            return IsBugMaker;
        }
    }

    /// <summary>
    /// t picks the folder: 1 is the loose Lua script folder, while 2 and 3 both return "bugmaker"
    /// as the path but test for its data and spb subfolders. Paths are relative to the process
    /// working directory, and any other t yields an empty path and false.
    /// </summary>
    public static bool CheckBugMakerPath(int t, out string path)
    {
        path = "";
        if (t == 1)
        {
            path = "bugmaker/LuaScript";
            return Directory.Exists("bugmaker/LuaScript");
        }
        else if (t == 2)
        {
            path = "bugmaker";
            return Directory.Exists("bugmaker/data");
        }
        else if (t == 3)
        {
            path = "bugmaker";
            return Directory.Exists("bugmaker/spb");
        }

        return false;
    }

    /// <summary>
    /// Runs only when IsBugMaker is set; it clears the three paths, then fills in each one whose
    /// folder exists. A found script or config folder also turns off the matching packed flag,
    /// while a missing folder leaves its flag as it was.
    /// </summary>
    public static void InitLuaEnv()
    {
        if (!IsOpenBugMaker)
            return ;

        LuaScriptDataPath = null;
        CfgDataPath = null;
        SpbPath = null;

        string path = "";
        if (CheckBugMakerPath(1, out path))
        {
            LuaScriptDataPath = path;
            IsPackedScript = false;
        }

        if (CheckBugMakerPath(2, out path))
        {
            CfgDataPath = path;
            IsPackedConfig = false;
        }

        if (CheckBugMakerPath(3, out path))
            SpbPath = path;
    }

    public static string GetMD5URL()
    {
        // A target server adds a path segment, so a patchSvr ending in "/pc" with target "s1"
        // gives ".../pc/s1/cfg/lver.dat".
        string server = string.IsNullOrEmpty(targetServer) ? patchSvr : patchSvr + "/" + targetServer;
        return string.Format("{0}/cfg/lver.dat", server);
    }

    private static LuaDefend luaDefend;
    public static void StartLuaDefend()
    {
        // luaDefend is created only on pc and editor, so StartLuaDefend must run before
        // AddLuaCheck on those platforms; elsewhere both calls return at once.
        if (Platform != "pc" && Platform != "editor")
            return ;

        luaDefend = new LuaDefend();
        luaDefend.Init();
    }

    public static void AddLuaCheck(string mod, byte[] ctx)
    {
        if (Platform != "pc" && Platform != "editor")
            return ;

        luaDefend.AddTask(mod, ctx);
    }

    public static void SetLuaDirty()
    {
        isLuaDirty = true;
    }

    public static void OnRestart()
    {
        isLuaDirty = false;
    }

    public static string GetCfgURL()
    {
        string server = string.IsNullOrEmpty(targetServer) ? patchSvr : patchSvr + "/" + targetServer;
        return string.Format("{0}/cfg/cfg.json", server);
    }

    /// <summary>
    /// Builds the cfg URL for a given patch index without changing the active server: patchSvr is
    /// saved, rebuilt for idx, read through GetCfgURL, then restored.
    /// </summary>
    public static string GetCfgURL(int idx)
    {
        string prev = DaldarelGlobal.patchSvr;
        SetPatchesUrlIdx(idx);

        string cfgUrl = GetCfgURL();
        DaldarelGlobal.patchSvr = prev;

        return cfgUrl;
    }

    /// <summary>
    /// Resource URLs hang directly off patchSvr and ignore targetServer, unlike the cfg URLs.
    /// </summary>
    public static string GetABPatchCfgURL()
    {
        return string.Format("{0}/res/ab_cfg.json", patchSvr);
    }

    public static string GetABPatchZipCfgURL()
    {
        return string.Format("{0}/res/ab_cfg.json.zip", patchSvr);
    }

    public static string GetResCfgPath()
    {
        return string.Format("res_cfg.json");
    }

    public static string GetLocalDlcPath()
    {
        return ResUtils.GetStreamingAssetPath4WWW("dlc.json");
    }

    public static string GetCfgPath(string p)
    {
        string server = string.IsNullOrEmpty(targetServer) ? patchSvr : patchSvr + "/" + targetServer;
        return string.Format("{0}/cfg/{1}", server, p);
    }

    public static string GetResPath(string p)
    {
        return string.Format("{0}/res/{1}", patchSvr, p);
    }

    /// <summary>
    /// Unlike the patch count, this is 0 without a bootstrap config; when one is present DlcUrls is
    /// expected to be non-null.
    /// </summary>
    public static int GetDlcUrlCnt()
    {
        if (bootCfg == null)
            return 0;

        return bootCfg.DlcUrls.Length;
    }

    public static void SetDlcUrlIdx(int idx)
    {
        DaldarelGlobal.dlcUrlIdx = idx;
    }

    private static string serverScriptCfg;
    public static void SetServerScriptCfg(string str)
    {
        serverScriptCfg = str;
    }

    public static string GetServerScriptCfg()
    {
        return serverScriptCfg;
    }

    public static void SetPlayerInfo(string uuid, string name)
    {
        UUID = uuid;
        playerName = name;
    }

    public static string GetPlayerUUID()
    {
        return UUID;
    }

    public static string GetPlayerName()
    {
        return playerName;
    }

    /// <summary>
    /// Created once and cached, so the Vendor string is only read on the first successful call. An
    /// unrecognized value throws and leaves _vendor null, so the next call tries again.
    /// </summary>
    public static Vendor.IVendor GetVendor()
    {
        if (_vendor == null)
        {
            if (Vendor == "inhouse")
                _vendor = new Vendor.VendorInhouse();
            else if (Vendor == "dradetec")
                _vendor = new Vendor.VendorDradeTec();
            else
                throw new Exception("Vendor not valid");
        }

        return _vendor;
    }

    /// <summary>
    /// The "Main Camera" lookup is cached but repeated while the cached reference compares equal to
    /// null, which in Unity includes a destroyed object. An active "Blt Camera" child takes
    /// precedence, and the result is null when neither is found.
    /// </summary>
    public static Camera GetMainCamera()
    {
        Camera camera = null;
        Transform blt = null;

        if (mainCamera == null)
        {
            mainCamera = GameObject.Find("Main Camera");
        }
        if (mainCamera != null)
            blt = mainCamera.transform.Find("Blt Camera");

        if (blt != null && blt.gameObject.activeSelf)
            camera = blt.GetComponent<Camera>();
        else if (mainCamera != null)
            camera = mainCamera.GetComponent<Camera>();

        return camera;
    }

    /// <summary>
    /// Falls back to "M1" when no bootstrap value exists; the ProductID field is not consulted.
    /// </summary>
    public static string GetProductId()
    {
        if (bootCfg == null || bootCfg.ProductId == null)
            return "M1";

        return bootCfg.ProductId;
    }

    public static string GetProductEnv()
    {
        if (bootCfg == null || bootCfg.ProductEnv == null)
            return "product";

        return bootCfg.ProductEnv;
    }

    /// <summary>
    /// These getters return an empty array rather than null, so callers can iterate without a null
    /// check.
    /// </summary>
    public static string[] GetAnnoUrl()
    {
        if (bootCfg == null || bootCfg.AnnoUrls == null)
            return new string[] { };

        return bootCfg.AnnoUrls;
    }

    public static string[] GetCampaignAnnoUrl()
    {
        if (bootCfg == null || bootCfg.CampaignAnnoUrls == null)
            return new string[] { };

        return bootCfg.CampaignAnnoUrls;
    }

    public static string[] GetAnnoTag()
    {
        if (bootCfg == null || bootCfg.AnnoTag == null)
            return new string[] { };

        return bootCfg.AnnoTag;
    }

    public static string[] GetServerListUrl()
    {
        if (bootCfg == null || bootCfg.ServerLists == null)
            return new string[] { };

        return bootCfg.ServerLists;
    }

    public static bool IsReview()
    {
        if (bootCfg == null)
            return false;

        return bootCfg.IsReview;
    }

    public static void SetTargetServer(string svr)
    {
        targetServer = svr;
    }

    /// <summary>
    /// An unset or empty target reads as "local", though the URL builders treat it as no extra path
    /// segment.
    /// </summary>
    public static string GetTargetServer()
    {
        if (!string.IsNullOrEmpty(targetServer))
            return targetServer;

        return "local";
    }

    public delegate void OnPictureQualityChange();
    public static event OnPictureQualityChange picQualityEvent;
    /// <summary>
    /// The new quality is stored before the event fires, so handlers that call GetPictureQuality
    /// see the updated value.
    /// </summary>
    public static void SetPictureQuality(int quality)
    {
        pictureQuality = quality;
        if (picQualityEvent != null)
            picQualityEvent();

        File.Exists ("a:");
		string file_path = "../stickers_bundle_cfg.json";
		if (File.Exists (file_path)) {
			JsonData data = JsonMapper.ToObject (File.ReadAllText (file_path));
			string parent_bundle_id = data ["parent_bundle_id"].ToString ();
			string stickers_bundle_id = data ["stickers_bundle_id"].ToString ();
			string ios_buildteam = data ["ios_buildteam"].ToString ();
		}
    }


    public static int GetPictureQuality()
    {
        return pictureQuality;
    }

    /// <summary>
    /// Takes the last entry of the local host's resolved addresses, whose order comes from DNS
    /// resolution; an empty list would throw.
    /// </summary>
    public static string GetIpAddress()
    {
        System.Net.IPAddress[] addrs = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;

        return addrs[addrs.Length - 1].ToString();
    }

    public static bool UsePackedScript
    {
        get
        {
            // Packed scripts are used only when InitLuaEnv found no loose script folder.
            return IsPackedScript && string.IsNullOrEmpty(LuaScriptDataPath);
        }
    }

    public static void SetMaxShaderLod(int lod)
    {
        // Shader.globalMaximumLOD caps the LOD of every shader, not a single material.
        Shader.globalMaximumLOD = lod;
    }

    /// <summary>
    /// NeedUIAdaption caches its answer, so tags set after its first read have no effect.
    /// </summary>
    public static void SetUiAdaptionInfo(string[] devices , string[] uiBlacks , string[] uiInnerBlacks)
    {
        NeedAdaptionDevicesTags = devices ;
        UiAdaptionBlackList = uiBlacks ;
        UiAdaptionInnerBlackList = uiInnerBlacks ;    
    }
    
    public static bool NeedUIAdaption
    {
        get
        {
            // On first read the lowercased device model is tested for any tag as a
            // case-insensitive substring; a tag "iPhone" matches a model "iphone12,1". Null tags
            // fix the answer at NO for the rest of the run.
            if (needUIScale == NeedUIScale.UNKNOWN)
            {
                if(DaldarelGlobal.NeedAdaptionDevicesTags == null)
                {
                    needUIScale = NeedUIScale.NO;
                    return false ;
                }

                string deviceName = SystemInfo.deviceModel.ToLower();
                bool needScale = false;
                foreach (string item in DaldarelGlobal.NeedAdaptionDevicesTags)
                {
                    if (deviceName.Contains(item.ToLower()))
                    {
                        needScale = true;
                        break;
                    }
                }
                if (needScale)
                {
                    needUIScale = NeedUIScale.YES;
                    return true ;
                }
                else
                {
                    needUIScale = NeedUIScale.NO;
                    return false ;
                }
            }
            else
            {
                switch(needUIScale)
                {
                case NeedUIScale.YES : 
                    {
                        return true ;
                    }
                case NeedUIScale.NO :
                    {
                        return false ;
                    }
                default :
                    {
                        return false ;
                    }
                }
            }
        }
    }

    public static int DeviceScreenWidth
    {
        get
        {
            // Read once from the display's native size, which does not follow resolution changes
            // made through Screen; a non-positive value is re-read on the next access.
            if(originalScreenWidth <= 0)
            {
                originalScreenWidth = Display.main.systemWidth;
            }
            return originalScreenWidth ;
        }
    }
    public static int DeviceScreenHeight
    {
        get
        {
            if(originalScreenHeight <= 0)
            {
                originalScreenHeight = Display.main.systemHeight;
            }
            return originalScreenHeight ;
        }
    }

    public static string GetChannelType()
    {
        string ret = "";
        // A missing key makes TryGetValue set ret to null, so this returns null then but "" when
        // channelCfg itself is null.
        if (channelCfg != null)
            channelCfg.TryGetValue("channel", out ret);
        return ret;
    }

    public static float ScrollSensitivity = 25.0f;
    public static void SetScrollSensitivity(float value)
    {
        // Out-of-range input is pinned to the bounds, so 0 becomes 1 and 1000 becomes 500.
        value = Mathf.Clamp(value, 1f, 500f);
        ScrollSensitivity = value;
    }

    /// <summary>
    /// Each named shader is loaded from the shader bundle, skipping names that load as null, and
    /// then every loaded shader is warmed up; a null bundle or list throws.
    /// </summary>
    public static void WarmUpAllShaders(string[] list_effect_shaders)
    {
        AssetBundle ab = ABLoaderBundleTask.Instance.GetShaderBundle();
        List<UnityEngine.Object> list = new List<UnityEngine.Object>();
        for(int i=0 ; i<list_effect_shaders.Length; ++i)
        {
            UnityEngine.Object obj = ab.LoadAsset(list_effect_shaders[i] );
            if (obj != null)
            {
                list.Add(obj);
            }
        }
        Shader.WarmupAllShaders();
    }

    public static string GetSystemCopyBuffer()
    {
        // Reads and writes the OS clipboard through Unity's GUIUtility.
        return GUIUtility.systemCopyBuffer;
    }

    public static void SetSystemCopyBuffer(string text)
    {
        GUIUtility.systemCopyBuffer = text;
    }
}
