/*
 * Runs the startup resource check as a state machine that Update advances one step per frame using
 * the static curState. The vendor SDK, the platform grant and the EventSystem are brought up
 * first. Then CheckEnterGame copies the starting files into the patch directory, loads the channel
 * and bootstrap configs and runs the patch download. After that the LuaMain scene is loaded.
 * Coroutines can't return values, so download results are passed back through the
 * wwwDownloadingSucceed field. Every failure shows a message box whose retry button restarts the
 * check. Platform-specific steps go through a CheckResPlatformManager created in Awake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using LitJson;
using daldarel;
using daldarel.dlc.V3;
using daldarel.Service;
using PlatformUtil;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;
using daldarel.res;

public class CheckResAB : MonoBehaviour
{
    /// <summary>
    /// Update reads these states. VendorInitDone leads to FetchingOBBDone, then
    /// PlatformUtilIniting, then PlatformUtilInitDone, then InitChecker, which starts
    /// CheckEnterGame. That coroutine sets GetCfg and, on success, EnterScene, after which Update
    /// sets Done.
    /// </summary>
    public enum State
    {
        None,
        PlatformUtilInitDone,
        InitChecker,
        VendorInitDone,
        FetchingOBB,
        FetchingOBBDone,
        PlatformUtilIniting,
        GetCfg,
        FetchPatch,
        CheckRes,
        EnterScene,
        Done
    }

    public class LaunchCfg // launch_cfg.json的内容
    {
        public string major_ver;

        public string[] script;
        public string[] script_hash;
        public int[] script_sz;

        public string[] spb;
        public string[] spb_hash;

        public string[] cw;
        public string[] cw_hash;
        public int[] cw_sz;

        public int version;
    }

    private bool wwwDownloadingSucceed = true;
    public bool WWWDownloadingSucceed => wwwDownloadingSucceed;

    public class LangCfg // lang_cfg.json的内容
    {
        public string[] support_lang; // 支持的语言列表
        public string[] lang_order; // 语言文件的下载顺序
        public Dictionary<string, string> lang_vendor_map; // 运营渠道到配置表分类的映射
        public Dictionary<string, Dictionary<string, string>> lang_table; // 配置表分类 -> ( 下载语言文件(目前就是配置表)的类型 -> 下载文件名 )
    }

    private class InitCfg // bootstrap.json的内容
    {
        public string[] bootstrap; // 线路
    }
    /// <summary>
    /// Copied from StreamingAssets into the patch directory when missing. Each entry is one step of
    /// the 1 to 5 progress range in CheckEnterGame.
    /// </summary>
    private string[] initFiles = new string[]
    {
        "luascript.0.elp",
        "luascript.0.1.elp",
        "config.cw",
        "patch.cw",
        "shader",
    };
    
    private int needDownloadAssetSize;

    CheckResPlatformManager platformManager;
    
    public static State curState = State.None;
    public static MonoBehaviour checkResAB;
    /// <summary>
    /// When true, the fix label on the loading screen stays hidden during the check (CheckEnterGame
    /// calls FixSetActive(!FixMode)).
    /// </summary>
    static bool fixMode = false;
    public static bool FixMode { get => fixMode; set => fixMode = value; }

    static string msg = string.Empty;

    /// <summary>
    /// Installed as ResMgr.StartUpdateAction in Awake. It resets global state and puts the machine
    /// back at VendorInitDone, so Update walks through the whole startup sequence again.
    /// </summary>
    public static void StartUpdate()
    {
        UnityEngine.Debug.Log("Try start update");
        DaldarelGlobal.OnRestart();
        curState = State.VendorInitDone;
    }

    void Awake()
    {
        daldarel.res.ResMgr.StartUpdateAction = StartUpdate;
        // Awake always creates the PC manager here. Init must run before any manager method that
        // uses the back-reference, such as LoadBootstrap.
        platformManager = new CheckResManagerPc();
        platformManager.Init(this);
        
        platformManager.CheckResAwake();
        Log.UnityLine("checkres Awake!");
    }

    void Start()
    {
        platformManager.OnStart();
        DaldarelGlobal.IsPackedScript = true;
        DaldarelGlobal.IsPackedConfig = true;

        var commands = System.Environment.GetCommandLineArgs();
        // Index 0 is the executable path, so the flag is only honoured as the first real argument.
        if (commands.Length > 1 && commands[1] == "IsBugMaker")
        {
            DaldarelGlobal.IsBugMaker = true;
        }

        DaldarelGlobal.InitLuaEnv();
        DaldarelGlobal.GetVendor().init();

        // The vendor's init finishes asynchronously. The state stays None until this coroutine
        // sees isInitDone, so Update does nothing until then.
        StartCoroutine(WaitVendorInitDone());
        daldarel.dlc.V3.DLC.Inst.Init();
        Log.UnityLine("checkres Start!");
    }

    IEnumerator WaitVendorInitDone()
    {
        while (!DaldarelGlobal.GetVendor().isInitDone())
        {
            yield return null;
        }

        DaldarelGlobal.GetVendor().gameEventLog("other", "{\"log_id\": 1, \"args\": \"\", \"login_platform\":\"\"}");

        curState = State.VendorInitDone;

        Log.UnityLine("checkres WaitVendorInitDone!");
    }

    void LoadFirstScene()
    {
        curState = State.Done;
        Log.UnityLine("[CheckRes]Start Load LuaMain");
        SceneManager.LoadScene("LuaMain");
        Log.UnityLine("[CheckRes]Start Load LuaMain Done!");
    }

    /// <summary>
    /// Polls once per frame until the grant instance exists and reports inited. The Initialize call
    /// on the first line runs before the null check, so the instance is assumed to exist at that
    /// point.
    /// </summary>
    IEnumerator WaitPlatformUtilInitDone()
    {
        Grant.Instance.Initialize();

        UnityEngine.Debug.Log("Begin WaitPlatformUtilInitDone");
        while (true)
        {
            bool pass = true;

            if (Grant.Instance != null)
            {
                if (!Grant.Instance.inited)
                {
                    pass = false;
                }
            }
            else
            {
                UnityEngine.Debug.Log("PlatformUtil.Grant.Instance is null");
                pass = false;
            }

            if (pass)
            {
                break;
            }

            yield return null;
        }

        UnityEngine.Debug.Log("PlatformUtil init done");
        curState = State.PlatformUtilInitDone;
    }

    void Initialize()
    {
        // Only one EventSystem is created. It is kept across scene loads so the message box
        // buttons stay clickable after LuaMain loads.
        if (GameObject.Find("EventSystem") == null)
        {
            GameObject obj2 = Resources.Load<GameObject>("Start/EventSystem");
            UnityEngine.Debug.Log("1.Check EventSystem Load " + (obj2 == null ? "null" : "exitst"));

            if (obj2)
            {
                UnityEngine.Object obj = GameObject.Instantiate(obj2);
                DontDestroyOnLoad(obj);
                obj.name = "EventSystem"; //清理克隆物体的(Clone)
            }
        }
    }

    void Update()
    {
        if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape only acts when a two-button message box is open (see OnEscapeKey).
            LoadingProgress.Progress.OnEscapeKey();
        }
        
        if (curState == State.EnterScene)
        {
            // Entering the scene is held back until the splash finishes. The state stays
            // EnterScene, so this branch is checked again on the next frame.
            if (LoadingProgress.Progress.IsDoingSplash()) return;

            daldarel.res.ShaderMgr.Init();
            
            System.GC.Collect();

            DaldarelGlobal.StartLuaDefend(); // 启动luadefend
            LoadingProgress.Progress.OnEnterScene();

            // LoadFirstScene sets Done, so this branch runs only once.
            LoadFirstScene();
            LoadingProgress.Progress.SetLoadingActive(true);
        }
        else if (curState == State.CheckRes)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                LoadingProgress.Progress.TipsText = msg;
            }
        }
        else if (curState == State.VendorInitDone)
        {
            if (LoadingProgress.Progress.IsDoingSplash()) return;

            platformManager.OnVendorInitDone();
        }
        else if (curState == State.FetchingOBBDone)
        {
            curState = State.PlatformUtilIniting;
            StartCoroutine(WaitPlatformUtilInitDone());
        }
        else if (curState == State.PlatformUtilInitDone)
        {
            Initialize();
            curState = State.InitChecker;
        }
        else if (curState == State.InitChecker)
        {
            // CheckEnterGame sets GetCfg as soon as it starts. That moves the state off
            // InitChecker, so later frames don't start a second check.
            RunCheckEnterGame();
        }

        // Runs every frame whatever the state, including after Done.
        DLC.Inst.Update();
    }

    /// <summary>
    /// Used as the retry action of download error dialogs. It hides the box, stops the running
    /// check and starts it again from the beginning.
    /// </summary>
    public void Restart()
    {
        LoadingProgress.Progress.CloseMsgBox();

        StopAllCoroutines();
        RunCheckEnterGame();
    }

    /// <summary>
    /// Hides MonoBehaviour.StopAllCoroutines, so Restart calls this one. It only stops anything
    /// while checkResAB is set, which is from the start of CheckEnterGame until it succeeds.
    /// </summary>
    public static void StopAllCoroutines()
    {
        if (checkResAB != null)
        {
            checkResAB.StopAllCoroutines();
        }
    }

    void RunCheckEnterGame()
    {
        // An exception inside the check shows a retry box. Its button sets InitChecker, and Update
        // then starts the check again.
        CheckResUtil.StartThrowableCoroutine(this, CheckEnterGame(), delegate(Exception e)
        {
            Log.UnityLine(e.ToString());
            
            LoadingProgress.Progress.ShowMsg(
                LangMgr.GetLang(LangMgr.LangTable.ErrMsg6),
                delegate()
                {
                    curState = State.InitChecker;
                },
                LangMgr.GetLang(LangMgr.LangTable.TryAgain)
            );
        });
    }

    struct WWWGetTimer
    {
        public float lastCheckTime;
        public float progress;
    }

    /// <summary>
    /// Times out when progress has advanced less than 0.01 over more than 20 seconds. While
    /// stalled, the stored progress is not updated, so small gains add up. For example, progress is
    /// recorded at 0.300 and is 0.305 twenty-one seconds later: the gain is 0.005, which is under
    /// 0.01, and 21 &gt; 20, so it returns true.
    /// </summary>
    bool CheckWWWGetTimeOut(ref WWWGetTimer timer, WWW www)
    {
        if (www.progress - timer.progress < 0.01f)
        {
            if (Time.time - timer.lastCheckTime > 20f) return true;
            return false;
        }
        else
        {
            timer.lastCheckTime = Time.time;
        }

        timer.progress = www.progress;
        return false;
    }
    
    /// <summary>
    /// Pumps a WWW request until done, updating the tips text each frame as "msg fileName NN%". The
    /// result is left in wwwDownloadingSucceed for the caller to read after the yield.
    /// </summary>
    public IEnumerator WWWDownloading(WWW www, string msg, string fileName, bool isLastTry)
    {
        wwwDownloadingSucceed = true;
        WWWGetTimer timer = new WWWGetTimer()
        {
            progress = 0,
            lastCheckTime = Time.time,
        };
        bool succeed = true;
    
        while (!www.isDone)
        {
            if (CheckWWWGetTimeOut(ref timer, www))
            {
                succeed = false;
                break;
            }
                
            LoadingProgress.Progress.TipsText = string.Format("{0} {1} {2}%",
                msg,
                fileName,
                Mathf.Floor(www.progress * 100f));
            
            yield return null;
        }
    
        if (!succeed)
        {
            string failReason = "CheckRes time out:" + fileName + www.url;
            Log.UnityLine(failReason);
            HttpSrv.SendSthToSvr("checkres_failed", failReason);
            www.Dispose();
            // Earlier attempts fail without a dialog so the caller can try the next URL. Only the
            // last attempt asks the user to retry.
            if (isLastTry)
            {
                LoadingProgress.Progress.ShowMsg(
                    string.Format(LangMgr.GetLang(LangMgr.LangTable.ErrMsg7), (int) LoadingProgress.Progress.CurDownloadingType),
                    delegate () { Restart(); },
                    LangMgr.GetLang(LangMgr.LangTable.TryAgain)
                );
            }
    
            wwwDownloadingSucceed = false;
            yield break;
        }
        else if (CheckHttpError(www, string.Format(LangMgr.GetLang(LangMgr.LangTable.ErrMsg2), msg, fileName), isLastTry))
        {
            wwwDownloadingSucceed = false;
            yield break;
        }
        
    }
    
    public IEnumerator CopyStreamingAssetTo(string fileName, string tarPath)
    {
        yield return platformManager.CopyStreamingAssetTo(fileName, tarPath);
    }

    /// <summary>
    /// Returns true when the request has any error text. The error is logged and reported to the
    /// server in every case, and showErrorMsg only controls the retry dialog.
    /// </summary>
    public bool CheckHttpError(WWW www, string msg, bool showErrorMsg)
    {
        if (!string.IsNullOrEmpty(www.error))
        {
            var logstr = string.Format(LangMgr.GetLang(LangMgr.LangTable.ErrMsg8), LangMgr.GetLang(LangMgr.LangTable.ErrMsg9), msg, www.error, www.url);
            Log.UnityLine(logstr);
            HttpSrv.SendSthToSvr("checkres2_failed", logstr);
            string reportMsg = string.Format(LangMgr.GetLang(LangMgr.LangTable.ErrMsg7), (int) LoadingProgress.Progress.CurDownloadingType);

            if (showErrorMsg)
            {
                LoadingProgress.Progress.ShowMsg(
                    reportMsg,
                    delegate () { Restart(); },
                    LangMgr.GetLang(LangMgr.LangTable.TryAgain)
                );
            }

            return true;
        }

        return false;
    }

    IEnumerator LoadChannelCfg()
    {
        Log.UnityLine("[checkres] Load channel_cfg.json");
        string path = ResUtils.GetStreamingAssetPath4WWW("channel_cfg.json");
        var www = new WWW(path);
        yield return www;
        // On error the dialog is shown and channelCfg is left as it was. CheckEnterGame carries on
        // to the next step either way.
        if (!CheckHttpError(www, "Failed Open channel_cfg.json", true))
        {
            DaldarelGlobal.channelCfg = JsonMapper.ToObject<Dictionary<string, string>>(www.text);
        }
        else
        {
            yield break;
        }
    }

    IEnumerator DealExtraPatch()
    {
        Log.UnityLine("[checkres] Deal extra patch");
        yield return null;
    }

    /// <summary>
    /// Only missing files are copied, so files already in the patch directory are kept. The
    /// callback gets the fraction of entries handled. For example, after the 3rd of 5 it gets 0.6.
    /// </summary>
    IEnumerator CopyInitFileToPatch(Action<double> progCb)
    {
        for (int i = 0; i < initFiles.Length; i++)
        {
            string f = initFiles[i];
            string path = Path.Combine(ABConfig.PatchPath, f);
            if (!File.Exists(path))
            {
                yield return CopyStreamingAssetTo(f, path);
            }

            Log.UnityLine(string.Format("[checkres] cp {0} done!", f));

            progCb((double)(i + 1) / initFiles.Length);
        }
    }

    /// <summary>
    /// Must run before LoadingProgress.Initialize, which loads the loading-screen font from this
    /// bundle in the patch directory.
    /// </summary>
    IEnumerator CopyInitFontToPatch()
    {
        var font = Path.Combine(ABConfig.PatchPath, ABConfig.fontBundleName);
        if (!File.Exists(font))
        {
            yield return CopyStreamingAssetTo(ABConfig.fontBundleName, font);
        }

        Log.UnityLine(string.Format("[checkres] cp {0} done!", ABConfig.fontBundleName));
    }

    /// <summary>
    /// Reads the bundled bootstrap.json to get the list of remote config URLs, saved in
    /// DaldarelGlobal.bootstrapUrls. Each URL is tried in order with a timestamp query, and the
    /// first success is used. The downloaded text is then parsed against Application.version. If
    /// every download fails, or parsing throws or returns null, the routine ends with
    /// wwwDownloadingSucceed false.
    /// </summary>
    IEnumerator DownloadBootstrap()
    {
        string path = platformManager.GetBootstrapPath();
        yield return platformManager.LoadBootstrap(path);
        
        Log.UnityLine("[checkres] DownloadingBootstrap:" + platformManager.BootstrapStr);
        
        var cfg = UnityEngine.JsonUtility.FromJson<InitCfg>(platformManager.BootstrapStr);
        var bootCfgUrls = cfg.bootstrap;
        DaldarelGlobal.bootstrapUrls = bootCfgUrls;

        var oldProg = LoadingProgress.Progress.ProgressVal;

        // ====拉取远端最新配置====
        // 先拉取最新配置
        string remoteBootstrapStr = "";
        for (int i = 0; i < bootCfgUrls.Length; i++)
        {
            string url = bootCfgUrls[i] + GenTimestampSuffix();
            Log.UnityLine("!!>>>>> [CheckRes]: boot cfg path:\t" + url);
            WWW www = new WWW(url);
            yield return WWWDownloading(www, LangMgr.GetLang(LangMgr.LangTable.InfoMsg2), "bootstrap.json", i == bootCfgUrls.Length - 1);

            if (wwwDownloadingSucceed)
            {
                remoteBootstrapStr = System.Text.Encoding.UTF8.GetString(www.bytes);
                Log.UnityLine("[checkres] Downloading remote bootstrap:" + remoteBootstrapStr);
                www.Dispose();
                break;
            }
            else
            {
                www.Dispose();
            }
        }

        if (!wwwDownloadingSucceed)
        {
            Log.UnityLine("[checkres2] download bootstrap.json failed!");
            yield break;
        }

        Bootstrap bootstrap = null;
        try
        {
            bootstrap = Bootstrap.CreateFromJson(remoteBootstrapStr, Application.version);
        }
        catch (Exception e)
        {
            Log.LineError("parse bootstrap error:" + remoteBootstrapStr);
            Log.UnityError(e.ToString());
        }

        if (bootstrap == null)
        {
            // A parse failure is handled like a download failure: it shows a retry box and clears
            // the flag so CheckEnterGame stops.
            LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.ErrMsg3) + " bootstrap.json",
                delegate()
                {
                    Restart();
                },
                LangMgr.GetLang(LangMgr.LangTable.TryAgain)
            );
            wwwDownloadingSucceed = false;
            yield break;
        }

        DaldarelGlobal.SetBootCfg(bootstrap);
    }

    public IEnumerator DownloadLuaMd5()
    {
        yield return platformManager.DownloadingLuaMd5();
    }

    public static void MakeSureDir(string path)
    {
        if (!Directory.Exists(path)) Directory.CreateDirectory(path);
    }

    /// <summary>
    /// Seconds since the Unix epoch in UTC, truncated to int. For example, 100.7 s gives
    /// "?timestamp=100". The URL then changes once per second, so a cached earlier response is not
    /// reused.
    /// </summary>
    public static string GenTimestampSuffix()
    {
        var t = DateTime.UtcNow - new DateTime(1970, 1, 1);
        var timestamp = (int)t.TotalSeconds;
        return "?timestamp=" + timestamp.ToString();
    }


    /// <summary>
    /// The main check, started from Update in the InitChecker state. The order matters. The font
    /// copy must come before LoadingProgress.Initialize. The file managers are initialised before
    /// the init-file copy and the downloads. The bootstrap must succeed before the patch download.
    /// Progress moves 1→5 while copying, then 10, 15 and 20. On a failure it returns and leaves the
    /// state at GetCfg; the shown dialog's retry then restarts it.
    /// </summary>
    IEnumerator CheckEnterGame()
    {
        // Marks this component as the running check so the static StopAllCoroutines can reach it.
        checkResAB = this;

        curState = State.GetCfg;
        
        daldarel.Service.Log.Init();

        Log.UnityLine(string.Format("[checkres] begin CheckEnterGame FixMode({0})", FixMode));
        string patchPath = ABConfig.PatchPath;
       
        MakeSureDir(patchPath);

        Log.UnityLine("[checkres] patch path " + patchPath);

        // 要先把字体包拷贝过去
        yield return CopyInitFontToPatch();

        LoadingProgress.Progress.Initialize();
        LoadingProgress.Progress.FixSetActive(!FixMode);

        LoadingProgress.Progress.SetLoadingActive(true);

        yield return ABFileManagerApp.Instance.Init(this);
        yield return ABFileManagerPatch.Instance.Init();
        yield return ABFileManagerLuaDLC.Instance.Init(this);
        ABFileManagerRemote.Instance.Init();
        ABDownloadManager.Instance.Init();

        Stopwatch totalWatch = new Stopwatch();
        totalWatch.Start();

        LoadingProgress.Progress.ProgressVal = 1;
        // 拷贝开始文件
        yield return CopyInitFileToPatch(
            delegate(double a)
            {
                // Maps the copy fraction 0..1 onto progress 0..5. For example, 0.6 becomes 3.
                LoadingProgress.Progress.ProgressVal = (int)(a * 5);
            }
        );
        
        LoadingProgress.Progress.ProgressVal = 5;
        
        CheckResDownloadManager.Instance.Init(this);

        // 获取渠道
        yield return LoadChannelCfg();
        

        // 基础操作

        LoadingProgress.Progress.ProgressVal = 10;
        LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.Init);
        platformManager.OnEnterGameInit();

        Log.UnityLine("[checkres] inited done");
        Log.UnityLine("[checkres] cp config done, will copy res_cfg.json");

        DaldarelGlobal.GetVendor().gameEventLog("patchStart",
            "{\"patch_type\": \"Patch\", \"login_platform\":\"1:3\"}");

        LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.InitRes);
        LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.InitDown);

        LoadingProgress.Progress.CurDownloadingType = LoadingProgress.DownloadType.Bootstrap;
        yield return DownloadBootstrap();
        if (!wwwDownloadingSucceed) yield break; // 启动配置失败: 重试框已弹出, 不再用默认补丁服

        LoadingProgress.Progress.ProgressVal = 15;

        if (!DaldarelGlobal.IsReview())
        {
            LoadingProgress.Progress.SetLoadingActive(true);
        }

        LoadingProgress.Progress.ProgressVal = 20;

        // 资源检测
        ProcessCoroutine op = new ProcessCoroutine(CheckResDownloadManager.Instance.TryDownloadPatch());
        yield return op;
        // The patch step handles its own error reporting here. The state stays GetCfg, so the game
        // does not enter the scene.
        if (op.IsError)
        {
            yield break;
        }

        // Update picks this up next frame, waits for the splash to finish, then loads LuaMain.
        curState = State.EnterScene;
        LoadingProgress.Progress.TipsText = LangMgr.GetLang(LangMgr.LangTable.EnterGame);

        LoadingProgress.Progress.FixSetActive(false);

        totalWatch.Stop();


        Log.UnityLine("[checkres] CheckEnterGame Succeed! " + totalWatch.Elapsed.ToString());

        // Clearing this means a later Restart or static StopAllCoroutines stops nothing.
        checkResAB = null;
    }

    private void OnApplicationQuit()
    {
        Log.UnityLine("CheckRes:Application Quit");
        Log.Close();
    }

    void OnApplicationPause(bool paused)
    {
        platformManager.OnApplicationPause(paused);
        
        // Logs are flushed when the app is paused or loses focus, since it may be killed without
        // OnApplicationQuit running.
        if (paused)
       {
           Log.UnityLine("CheckRes:OnApplicationPause");
           Log.Flush();
       } 
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            Log.UnityLine("CheckRes:LostFocus");
            Log.Flush();
            
            // The Lua side is notified only if its instance already exists, which is only after
            // LuaMain has started it.
            GameLuaMain.Instance?.LuaNotify(GameLuaMain.NotifyType.UNITY_EVENT, "LostFocus");
        }
    }
}
