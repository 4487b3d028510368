/*
 * Lazily created singleton that drives the StartEjoy loading UI: the progress bar, the tips text,
 * the fix label, the splash and a reusable message box with one or two buttons. Initialize must
 * run before ProgressVal, TipsText or FixSetActive are used, because it looks up the components
 * they rely on. It also loads the loading-screen font from the patch directory.
 */
using System;
using daldarel;
using daldarel.res;
using daldarel.Service;
using UnityEngine;
using UnityEngine.UI;

public class LoadingProgress
{
    public enum DownloadType
    {
        Bootstrap, // bootstrap.json
        Md5Data, // md5.txt
        CfgJson, // lang_cfg, channel_cfg, config.json
        ResJson, // res_cfg, patch_cfg, ver_cfg
        Script, // luascript.elp
        Spb, // *.spb
        Res // xxx.unity3d
    }

    private static LoadingProgress progress;
    
    public static LoadingProgress Progress
    {
        get
        {
            if (progress == null) progress = new LoadingProgress();
            return progress;
        }
    }
    
    private DownloadType curDownloadingType;

    public DownloadType CurDownloadingType
    {
        get => curDownloadingType;
        set => curDownloadingType = value;
    }

    GameObject msgBox;
    GameObject startEjoy;

    /// <summary>
    /// Finds the object by name on first use and caches it.
    /// </summary>
    public GameObject StartEjoy
    {
        get
        {
            if (startEjoy == null)
                startEjoy = GameObject.Find("StartEjoy");
            return startEjoy;
        }
    }
    
    GameObject fixGo;
    DaldarelSplashScreen splashScreen;
    private Text text;
    
    private Text MsgTitle;
    private Text MsgContent;

    daldarel.res.ResProgress loadingProgress;
    int _progressVal;
    public int ProgressVal
    {
        get { return _progressVal; }
        // Forwards every value to the ResProgress found by Initialize, so setting it earlier
        // fails.
        set
        {
            _progressVal = value;
            loadingProgress.SetProgress(_progressVal, true);
        }
    }

    public string TipsText
    {
        set
        {
            if (text)
                text.text = value;
        }
        get
        {
            return text.text;
        }
    }

    public void ShowSplashScreen()
    {
        GameObject go = GameObject.Find("SplashCanvas");
        splashScreen = go.GetComponent<DaldarelSplashScreen>();
        splashScreen.Show();
    }

    public void HideSplashScreen()
    {
        GameObject go = GameObject.Find("SplashCanvas");
        go.GetComponent<DaldarelSplashScreen>().Hide();
    }

    public bool IsDoingSplash()
    {
        // False when ShowSplashScreen has never run, so the callers in CheckResAB don't wait.
        return splashScreen != null && splashScreen.IsDoingSplash();
    }
    
    public void OnEnterScene()
    {
        if (msgBox != null)
        {
            MonoBehaviour.Destroy(msgBox);
            msgBox = null;
        }
    }

    public void SetLoadingActive(bool isActive)
    {
        var progress = StartEjoy;

        GameObject tips = progress.transform.Find("Panel/Text").gameObject;
        GameObject loading = progress.transform.Find("Panel/ProgressBar_lol").gameObject;
        GameObject loadingEffect = progress.transform.Find("Panel/Container_LoadingEffect").gameObject;
        
        tips.SetActive(isActive);
        loading.SetActiveRecursively(isActive);
        loadingEffect.SetActive(isActive);
    }

    /// <summary>
    /// Does nothing while the box is already showing, so the first message wins. With no cancel
    /// action it shows the single Confirm button; otherwise it shows Confirm2 and Cancel. Old
    /// listeners are removed before new ones are added, so one click runs only the newest action.
    /// The box is parented to the cached startEjoy, which must already have been found.
    /// </summary>
    public void ShowMsg(string msg, Action onYesClicked, string yesText = null, Action onNoClicked = null, string noText = null)
    {
        if (msgBox && msgBox.activeSelf)
        {
            return ;
        }
        
        if (!msgBox)
        {
            msgBox = GameObject.Instantiate(Resources.Load<GameObject>("Start/MsgBox"));
            msgBox.transform.parent = startEjoy.transform;
            msgBox.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        }
        msgBox.SetActive(true);

        var msgBet = msgBox.transform;

        // Message
        msgBet.Find("Text").GetComponent<Text>().text = msg;

        // Kept for the Escape key. It is null for single-button boxes, so Escape can't dismiss
        // them.
        _curOnNoClicked = onNoClicked;

        // Button
        var okBet = msgBet.Find("Confirm2"); // 双按钮状态
        var cancelBet = msgBet.Find("Cancel"); // 双按钮状态
        var okealone = msgBet.Find("Confirm"); // 单按钮样式

        okBet.gameObject.SetActive(false);
        cancelBet.gameObject.SetActive(false);
        okealone.gameObject.SetActive(false);
        
        okBet.Find("Text").GetComponent<Text>().text = LangMgr.GetLang(LangMgr.LangTable.Ok);
        cancelBet.Find("Text").GetComponent<Text>().text = LangMgr.GetLang(LangMgr.LangTable.Cancel);
        okealone.Find("Text").GetComponent<Text>().text = LangMgr.GetLang(LangMgr.LangTable.Ok);

        if (onNoClicked == null)
        {
            okealone.gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(yesText))
            {
                okealone.Find("Text").GetComponent<Text>().text = yesText;
            }
            {
                var onClick = okealone.GetComponent<Button>().onClick;
                onClick.RemoveAllListeners();
                onClick.AddListener(delegate ()
                {
                    onYesClicked();
                });
            }
        }
        else
        {
            okBet.gameObject.SetActive(true);
            cancelBet.gameObject.SetActive(true);

            if (!string.IsNullOrEmpty(yesText))
            {
                okBet.Find("Text").GetComponent<Text>().text = yesText;
            }

            if (!string.IsNullOrEmpty(noText))
            {
                cancelBet.Find("Text").GetComponent<Text>().text = noText;
            }

            // ok
            {
                var onClick = okBet.GetComponent<Button>().onClick;
                onClick.RemoveAllListeners();
                onClick.AddListener(delegate ()
                {
                    onYesClicked();
                });
            }

            // cancel
            {
                var onClick = cancelBet.GetComponent<Button>().onClick;
                onClick.RemoveAllListeners();
                onClick.AddListener(delegate ()
                {
                    onNoClicked();
                });
            }
        }
    }

    public void CloseMsgBox()
    {
        if (msgBox)
        {
            msgBox.SetActive(false);
        }
    }

    Action _curOnNoClicked;

    /// <summary>
    /// Escape acts like the Cancel button, but only while the box is visible.
    /// </summary>
    public void OnEscapeKey()
    {
        if (msgBox && msgBox.activeSelf && _curOnNoClicked != null )
        {
            _curOnNoClicked();
        }
    }

    private static Font fontObj;

    private bool isInited = false;
    public bool IsInited => isInited;

    public void Initialize()
    {
        startEjoy = GameObject.Find("StartEjoy");
        loadingProgress = startEjoy.GetComponent<daldarel.res.ResProgress>();
        text = startEjoy.transform.Find("Panel/Text").GetComponent<Text>();
        MsgTitle = startEjoy.transform.Find("Panel/MsgTitle").GetComponent<Text>();
        MsgContent = startEjoy.transform.Find("Panel/MsgContent").GetComponent<Text>();
        
        MsgTitle.text = LangMgr.GetLang(LangMgr.LangTable.MsgTitle);
        MsgContent.text = LangMgr.GetLang(LangMgr.LangTable.MsgContent);
        
        fixGo = startEjoy.transform.Find("Panel/LabelText_Fix").gameObject;
        
        UpdateFont();

        isInited = true;
        Debug.Log("LoadingProgress Initialize!");
    }

    public void FixSetActive(bool b)
    {
        fixGo.SetActive(b);
    }

    /// <summary>
    /// Unloads the previous font first, then loads the new one from the font bundle. Unload(false)
    /// frees the bundle but keeps the loaded font asset usable.
    /// </summary>
    private void UpdateFont()
    {
        if (fontObj != null)
        {
            Resources.UnloadAsset(fontObj);
            fontObj = null;
        }
        
        var ab = AssetBundle.LoadFromFile(System.IO.Path.Combine(ABConfig.PatchPath, ABConfig.fontBundleName));
        var font = ab.LoadAsset<Font>(ABLoader.FontAssetPath);
        ab.Unload(false);

        fontObj = font;
        
        MsgTitle.font = font;
        MsgContent.font = font;
        text.font = font;
    }

    /// <summary>
    /// dwSize is treated as KB. Values over 1024*1024 are shown in GB and values over 1024 in MB,
    /// both to one decimal. For example, 2048 gives "2.0 MB" and 512 gives "512KB".
    /// </summary>
    public void ShowDownloadMsg(float dwSize, Action confirm, Action cancel)
    {
        string sizeStr = "";
        if (dwSize > 1024 * 1024f)
        {
            sizeStr = $"{(dwSize / (1024 * 1024f)):N1} GB";
        }
        else if (dwSize > 1024f)
        {
            sizeStr = $"{(dwSize / (1024f)):N1} MB";
        }
        else
        {
            sizeStr = dwSize.ToString() + "KB";
        }

        ShowMsg(string.Format(LangMgr.GetLang(LangMgr.LangTable.ShowMsg1), sizeStr),
            confirm,
            LangMgr.GetLang(LangMgr.LangTable.BeginDownload),
            cancel, LangMgr.GetLang(LangMgr.LangTable.Cancel));
    }
}
