/*
 * Builds a draggable IMGUI window whose upper half is a scrolling column of buttons and text
 * fields. Each button forwards one call to the static XLSDKCall wrapper, using either fixed sample
 * arguments or the current text of a field above it. Start scales the size fields, builds the
 * message style, creates an XLSDKExampleCallBack instance and then calls API_Init. OnGUI resizes
 * and clamps the window rectangle on every GUI event and hands drawing to exampleWindow. Results
 * go into the static LabelMsg, which the lower half of the window redraws on each pass, and
 * delayed steps are scheduled by method name through Invoke.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity run Start and OnGUI in the editor outside play mode as well, so
/// the window and the init call in Start also run while a scene is being edited.
/// </summary>
[ExecuteInEditMode]
public class XLSDKAPIExample : MonoBehaviour {
    /// <summary>
    /// Plain holder of string fields; RoleName and RoleLevel match the two keys in the JSON text
    /// that getJsonObj builds by hand.
    /// </summary>
    public class ObjGameStartJsonOthers {
        public string RoleName;
        public string RoleLevel;
        public string Balance;
        public string PartyName;
        public string VipLevel;
        public string PushInfo;
        public string RoleCreateTime;
    }

    /// <summary>
    /// Prefix put in front of the Debug.Log messages from this component so its lines can be picked
    /// out in the console.
    /// </summary>
    String TAG = "XLSDKAPIExample: ";

    /// <summary>
    /// Static, so the text persists across frames; each reporting button overwrites it, and
    /// exampleWindow draws whatever it holds in the lower half on the next GUI pass.
    /// </summary>
    public static String LabelMsg = "message";

    /// <summary>
    /// Scroll position of the button column; BeginScrollView returns the updated offset each pass,
    /// so it must be stored here or the list would jump back to the top.
    /// </summary>
    Vector2     scrollVector;
    /// <summary>
    /// Initial rectangle only; Start and then every OnGUI pass overwrite width and height from the
    /// screen size, while x and y change when the window is dragged.
    /// </summary>
    Rect        windowRect = new Rect(15, 15, 800, 800);

    GUIStyle    messageStyle;
    GUIStyle    windowStyle;

    /// <summary>
    /// Pixel sizes are kept as fields so adjustUISize can rescale them; their initial values equal
    /// the base numbers that adjustUISize multiplies.
    /// </summary>
    int nScrollBarWidth = 80;

    int nBtnHeight = 80;
    int nBtnFontSize = 27;

    int nMessageFontSize = 23;

    int nTextFieldHeight = 50;

    /// <summary>
    /// Several default field texts are a legend of numeric choices rather than a number, so
    /// int.TryParse on the untouched text fails and 0 is sent until the user types a plain digit.
    /// </summary>
    String TextField_web = "https://www.google.com";
    String TextField_lang = "0:tw 1:cn 2:en 3:ja 4:kr 5:fr 6:de";
    String TextField_fbshare = "0:link 1:img 2:pick";
    String TextField_twitterShare = "0:share 1:pick";
    String TextField_lineShare = "0:text 1:img 2:pick";

    String TextField_langToEN = "你好! 翻譯成英文!";
    String TextField_langToTW = "Hello! Translate into Traditional Chinese!";

    String TextField_getlang = "0:code 1:lang 2:country";

    String TextField_AutoLogin_Mode = "0: normal, 1: auto fastlogin, 2:binding";

    /// <summary>
    /// Product ids for the purchase calls; the field text is read on each press, so edits made in
    /// the window take effect at once.
    /// </summary>
    String TextField_iap_item = "com.dradetec.sdk.app02.pay_30";
    String TextField_iap_subs_item = "com.dradetec.sdk.app02.sub_30";

    String TextField_webpay_item = "com.dradetec.ar.tw.pay_f7_30";
    String TextField_prepare_channel = "google";

    /// <summary>
    /// Scale factor for all UI sizes; it returns 1, so adjustUISize leaves every size at its base
    /// value.
    /// </summary>
    private float getDensity() {
        return 1;
    }

    /// <summary>
    /// Multiplies each base size by getDensity and truncates to int; with a factor of 1.5 the
    /// button height would be 80 * 1.5 = 120 and the button font 27 * 1.5 = 40.5, stored as 40.
    /// </summary>
    private void adjustUISize() {
        nScrollBarWidth = (int)(80 * getDensity());
        nBtnHeight = (int)(80 * getDensity());
        nBtnFontSize = (int)(27 * getDensity());
        nMessageFontSize = (int)(23 * getDensity());
        nTextFieldHeight = (int)(50*getDensity());
    }

    /// <summary>
    /// Sizes are adjusted before messageStyle is built because the style copies nMessageFontSize
    /// once and does not follow later changes to the field.
    /// </summary>
    void Start () {
        Debug.Log(TAG + "Start");
        adjustUISize();
        // Stretches the window from its 15-pixel offset to the screen edges; OnGUI later trims a
        // further 40 pixels from each.
        windowRect.width = Screen.width - windowRect.x;
        windowRect.height = Screen.height - windowRect.y;

        // White, word-wrapped style for the message area, so long results such as store lists or
        // file paths wrap instead of running off the window.
        messageStyle = new GUIStyle();
        messageStyle.fontSize = nMessageFontSize;
        messageStyle.normal.textColor = Color.white;
        messageStyle.wordWrap = true;

        // The callback object is created as a ScriptableObject before API_Init is called; the
        // local reference is not kept.
        XLSDKExampleCallBack test = ScriptableObject.CreateInstance<XLSDKExampleCallBack>();
        XLSDKCall.API_Init();
    }

    /// <summary>
    /// Hand-built JSON text with two string keys, used as the payload of the EventLog button.
    /// </summary>
    string getJsonObj(){
        return "{\"RoleName\":\"role_name\", \"RoleLevel\":\"role_level\"}";
    }

    /// <summary>
    /// Unity calls this several times per frame, once for each GUI event, so everything here is
    /// recomputed on every call.
    /// </summary>
    void OnGUI(){
        GUI.skin.textField.fontSize = (int)(20 * getDensity());
        // Width and height follow the current x and y so the right and bottom edges stay 40 pixels
        // inside the screen; on a 1920-pixel-wide screen with x = 15 the width is 1865, and
        // dragging to x = 50 makes it 1830.
        windowRect.width = Screen.width - windowRect.x - 40;
        windowRect.height = Screen.height - windowRect.y - 40;
        // A fresh copy of the skin's window style is made on each call so the font size of 20
        // applies to this window's title without changing the shared skin.
        var windowStyle = new GUIStyle(GUI.skin.window);
        windowStyle.fontSize = 20;
        // GUI.Window returns the rectangle after any drag, and ClampToScreen pulls it back on
        // screen before it is stored for the next pass.
        windowRect = ClampToScreen(GUI.Window (0, windowRect, exampleWindow, "XLSDK API Sample", windowStyle));
    }

    /// <summary>
    /// Body callback for GUI.Window; the id argument is not read. Each Begin call here is closed by
    /// its matching End call, in reverse order, near the bottom, as IMGUI layout requires.
    /// </summary>
    void exampleWindow(int _nID){
        // The upper half of the window, inset 4 pixels and lowered 20 to clear the title bar,
        // holds the scrolling list of controls.
        GUILayout.BeginArea(new Rect(4, 20, windowRect.width - 10, windowRect.height / 2));
        scrollVector = GUILayout.BeginScrollView(scrollVector);

        // These lines change the shared GUI.skin, so the wide scrollbars and the button font apply
        // to every IMGUI control drawn afterwards, not only those inside this window.
        GUI.skin.verticalScrollbarThumb.fixedWidth = nScrollBarWidth;
        GUI.skin.verticalScrollbar.fixedWidth = nScrollBarWidth;
        GUI.skin.horizontalScrollbarThumb.fixedHeight = nScrollBarWidth;
        GUI.skin.horizontalScrollbar.fixedHeight = nScrollBarWidth;

        GUI.skin.button.fontSize = nBtnFontSize;

        if(GUILayout.Button("Startup Permission", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_PermissionStartup();
        }      
        if(GUILayout.Button("Runtime Permission", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_PermissionRequest("android.permission.CAMERA");
        }
       if(GUILayout.Button("Show RewardAd", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowRewardAd("ca-app-pub-3940256099942544/1712485313");
        }
        if(GUILayout.Button("Show BannerAd", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowBannerAd("ca-app-pub-3940256099942544/2934735716");
        }
        if(GUILayout.Button("Hide BannerAd", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowBannerAd("");
        }
        if(GUILayout.Button("Show InterstitialAd", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowInterstitialAd("ca-app-pub-3940256099942544/4411468910");
        }
        // The returned string must be assigned back to the field because IMGUI text fields keep no
        // state of their own; otherwise edits would be lost on the next pass.
        TextField_lang = GUILayout.TextField(TextField_lang, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("SetLanguage", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_SetLanguage(TextField_lang);
            LabelMsg = TextField_lang;
        }
        TextField_getlang = GUILayout.TextField(TextField_getlang, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("GetDeviceLang", GUILayout.Height(nBtnHeight))){
            int outlang = 0;
            // TryParse leaves outlang at 0 when the text is not a plain integer, as with the
            // default legend text; typing "2" sends 2.
            int.TryParse(TextField_getlang, out outlang);
            Debug.Log(TAG + "GetDeviceLang: " + XLSDKCall.API_GetDeviceLang(outlang));
            // The SDK getter is called twice, once for the log line and once for the label.
            LabelMsg = XLSDKCall.API_GetDeviceLang(outlang);
        }
        TextField_langToEN = GUILayout.TextField(TextField_langToEN, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("LanguageTranslate(en)", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_LanguageTranslate(TextField_langToEN, "en");
        }

        TextField_langToTW = GUILayout.TextField(TextField_langToTW, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("LanguageTranslate(zh-TW)", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_LanguageTranslate(TextField_langToTW, "zh-TW");
        }
        if(GUILayout.Button("GetDeviceID", GUILayout.Height(nBtnHeight))){
            Debug.Log(TAG + "GetDeviceID: " + XLSDKCall.API_GetDeviceID());
            LabelMsg = XLSDKCall.API_GetDeviceID();
        }
        if(GUILayout.Button("GetChannel", GUILayout.Height(nBtnHeight))){
            Debug.Log(TAG + "GetChannel: " + XLSDKCall.API_GetChannel()); 
            LabelMsg = XLSDKCall.API_GetChannel();
        }
        // Sends fixed sample values in the order shown in msg, with the level passed as the string
        // "10".
        if(GUILayout.Button("GameStart", GUILayout.Height(nBtnHeight))){
            String msg = "aid, cid, sid, 角色名稱, level";
            Debug.Log(TAG + msg);
            LabelMsg = msg;

            XLSDKCall.API_GameStart("aid", "cid", "sid", "角色名稱", "10");
        }
        if(GUILayout.Button("Login", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_Login();
        }
        TextField_AutoLogin_Mode = GUILayout.TextField(TextField_AutoLogin_Mode, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("Auto Login", GUILayout.Height(nBtnHeight))){
            // Same parsing rule as GetDeviceLang: the default legend text yields mode 0.
            int.TryParse(TextField_AutoLogin_Mode, out int outnApiMode);
            Debug.Log(TAG + "AutoLogin Mode: " + outnApiMode);
            XLSDKCall.API_AutoLogin(outnApiMode);
        }
        if(GUILayout.Button("Logout", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_Logout();
        }
        if(GUILayout.Button("LoginState", GUILayout.Height(nBtnHeight))){
            // The state comes back as an integer and is only logged and displayed here.
            int outNumber = XLSDKCall.API_GetLoginState();
            Debug.Log(TAG + "LoginState:" + outNumber);
            LabelMsg = "LoginState:" + outNumber;
        }

        // A text field given a literal string acts as a section caption; its return value is
        // discarded, so typing into it has no lasting effect.
        GUILayout.TextField("FirstView", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("FirstView", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_FirstView();
        }
        if(GUILayout.Button("FirstView Patched", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_FirstViewPatched();
        }
        if(GUILayout.Button("FirstView Logined", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_FirstViewLogined();
        }
        if(GUILayout.Button("PayRule View", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_PayRuleView();
        }
        if(GUILayout.Button("Show Agree View", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowAgreeView();
        }
        TextField_web = GUILayout.TextField(TextField_web, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("OpenWebView", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_OpenWebView(TextField_web);
        }
        if(GUILayout.Button("OpenWebViewTarget", GUILayout.Height(nBtnHeight))){
            string host = "cs";
            string parm = "&createtime=1234567&class=10";
            XLSDKCall.API_OpenWebViewTarget(host, parm);
        }

        if(GUILayout.Button("OpenStoreComment", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_OpenStoreComment(true);
        }
        if(GUILayout.Button("Show AIHelp", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowAIHelp();
        }
        if(GUILayout.Button("ShowFloatingBall", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowFloatingBall(1, 0);
        }
        if(GUILayout.Button("is ShowFloatingBall", GUILayout.Height(nBtnHeight))){
            LabelMsg = XLSDKCall.API_IsFloatingBallShow()?"floatball show":"floatball hide";
        }
        
        
        if(GUILayout.Button("IAP_GetStoreList", GUILayout.Height(nBtnHeight))){
            Debug.Log(TAG + "IAP_GetStoreList: " + XLSDKCall.API_IAP_GetStoreList());
            LabelMsg = XLSDKCall.API_IAP_GetStoreList();
        }
        TextField_iap_subs_item = GUILayout.TextField(TextField_iap_subs_item, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("IAP_subs_pay", GUILayout.Height(nBtnHeight))){
            // Milliseconds since the Unix epoch are appended to "test", so each subscription order
            // started in a different millisecond carries a different payload string.
            long current_timestamp = (long)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalMilliseconds;
            // The last argument is 1 here and 0 for the one-time purchase below; a false return
            // only sets a message, with details left to the log.
            if(!XLSDKCall.API_IAP_OrderStart(TextField_iap_subs_item, "test"+current_timestamp, 1)){
                LabelMsg = TextField_iap_subs_item + " fail. check log message.";
            }           
        }
        TextField_iap_item = GUILayout.TextField(TextField_iap_item, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("IAP_OrderStart", GUILayout.Height(nBtnHeight))){
            if(!XLSDKCall.API_IAP_OrderStart(TextField_iap_item, "sample_payload", 0)){
                LabelMsg = "IAP_OrderStart fail. check log message.";
            }           
        }
        // Reuses the product id from the IAP_OrderStart field rather than the subscription field.
        if(GUILayout.Button("IAP_OrderFinish", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_IAP_OrderFinish(TextField_iap_item, "");
        }
        if(GUILayout.Button("IAP_OrderRetry", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_IAP_OrderRetry();
        }
        
        // Both fields feed the age view; the second also supplies the id shared by
        // WebPay_OrderStart and WebPay_OrderFinish, which both pass the same "456" as well.
        TextField_prepare_channel = GUILayout.TextField(TextField_prepare_channel, GUILayout.Height(nTextFieldHeight));
        TextField_webpay_item = GUILayout.TextField(TextField_webpay_item, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("ShowAgeView(PayPrepare) 1.channel 2.ID", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowAgeView(TextField_prepare_channel, TextField_webpay_item, "0", "sample_payload");
        }
        
        if(GUILayout.Button("WebPay_OrderStart", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_WebPay_OrderStart("ProductName", TextField_webpay_item, "456");
        }

        if(GUILayout.Button("WebPay_OrderFinish", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_WebPay_OrderFinish(TextField_webpay_item, "456");
        }
        if(GUILayout.Button("WebPay_OrderRetry", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_WebPay_OrderRetry();
        }
        if(GUILayout.Button("WebPay_OrderVerify", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_WebPay_OrderVerify();
        }

        GUILayout.TextField("Notification", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("LocalPushAdd after 5s", GUILayout.Height(nBtnHeight))){
            // Seconds since the Unix epoch plus 5, so the notification is scheduled five seconds
            // after the press; the label shows that moment in local time via
            // UnixTimeStampToDateTime.
            int nTimeStamp = (int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds;
            nTimeStamp += 5;
            LabelMsg = UnixTimeStampToDateTime (nTimeStamp).ToString();
            Debug.Log(TAG + "timestamp: " + nTimeStamp + " " + LabelMsg);
            // The timestamp is used as the title suffix and as the fourth argument, so presses
            // made in different seconds produce notifications that can be told apart.
            XLSDKCall.API_LocalPushAddByTimeStamp(nTimeStamp, "title " + nTimeStamp.ToString(), "我是中文", "" + nTimeStamp.ToString(), false);
        }
        if(GUILayout.Button("LocalPushClearAll", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_LocalPushClearAll();
        }
        if(GUILayout.Button("EnablePush", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_EnablePush();
        }
        if(GUILayout.Button("DisablePush", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_DisablePush();
        }
        if(GUILayout.Button("IsPushEnable", GUILayout.Height(nBtnHeight))){
            LabelMsg = XLSDKCall.API_IsPushEnable()?"push enable":"push disable";
        }

        if(GUILayout.Button("FB Invite", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_FBInvite("hi", "there");
        }

        TextField_fbshare = GUILayout.TextField(TextField_fbshare, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("FB Share", GUILayout.Height(nBtnHeight))){
            int outShareMode = 0;
            int.TryParse(TextField_fbshare, out outShareMode);
            // Builds the image path by appending "/../res/drawable/..." to the StreamingAssets
            // folder, so the file is looked up beside that folder; the share mode falls back to 0
            // when parsing fails.
            string strmsg = Path.Combine(Application.dataPath, "StreamingAssets") + "/../res/drawable/logo_game_v2.png";
            XLSDKCall.API_FBShare(outShareMode, strmsg, "https://www.gamestudio.example/laplace/", "title", "conetnt");
        }

        if(GUILayout.Button("FB IsLogined", GUILayout.Height(nBtnHeight))){
            LabelMsg = XLSDKCall.API_fbIsLogined()?"fb logined":"fb logout";
        }
        if(GUILayout.Button("FB Logout", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_fbLogout();
        }
        TextField_twitterShare = GUILayout.TextField(TextField_twitterShare, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("Twitter Share", GUILayout.Height(nBtnHeight))){
            int outShareMode = 0;
            int.TryParse(TextField_twitterShare, out outShareMode);
            string strmsg = Path.Combine(Application.dataPath, "StreamingAssets") + "/../res/drawable/logo_game_v2.png";
            XLSDKCall.API_TwitterShare(outShareMode, "Content", "https://www.gamestudio.example/laplace/", strmsg);
        }

        TextField_lineShare = GUILayout.TextField(TextField_lineShare, GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("Line Share", GUILayout.Height(nBtnHeight))){
            int outShareMode = 0;
            int.TryParse(TextField_lineShare, out outShareMode);
            string strmsg = Path.Combine(Application.dataPath, "StreamingAssets") + "/../res/drawable/logo_game_v2.png";
            XLSDKCall.API_LineShare(outShareMode, "https://www.gamestudio.example/laplace/", strmsg);
        }
        GUILayout.TextField("Storage", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("Storage_UploadData", GUILayout.Height(nBtnHeight))){
            // Chooses the folder holding part_rocket.png: the temporary cache path in the macOS
            // editor, a Raw folder under the data path on iPhone, and StreamingAssets under the
            // data path everywhere else.
            string path = null;
            if (Application.platform == RuntimePlatform.OSXEditor) {
                path = Application.temporaryCachePath;
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                path = Path.Combine(Application.dataPath, "Raw");
            } else {
                path = Path.Combine(Application.dataPath, "StreamingAssets");
            }
            path = path + "/part_rocket.png";
            // File.ReadAllBytes throws if no file exists at the chosen path.
            byte[] fileData = File.ReadAllBytes(path);
            // The bytes are copied into an unmanaged block of exactly their length, and the
            // pointer plus that length are passed on; the block is freed as soon as the call
            // returns, so it exists only for the duration of that call.
            IntPtr unmangedPointer = Marshal.AllocHGlobal(fileData.Length);
            Marshal.Copy(fileData, 0, unmangedPointer, fileData.Length);

            XLSDKCall.API_Storage_UploadData(unmangedPointer, fileData.Length, "part_rocket.png");
            Marshal.FreeHGlobal(unmangedPointer);
        }
        if(GUILayout.Button("Storage_DownloadData", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_Storage_DownloadData("part_rocket.png");
        }
        if(GUILayout.Button("Storage_Delete", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_Storage_Delete("part_rocket.png");
        }

        GUILayout.TextField("Album", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("SavePictureToAlbum", GUILayout.Height(nBtnHeight))){
            string path = null;
            if (Application.platform == RuntimePlatform.OSXEditor) {
                path = Application.temporaryCachePath;
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                path = Path.Combine(Application.dataPath, "Raw");
            } else {
                path = Path.Combine(Application.dataPath, "StreamingAssets");
            }
            path = path + "/part_rocket.png";
            // Same read, copy and free sequence as Storage_UploadData, passing only the pointer
            // and the length.
            byte[] fileData = File.ReadAllBytes(path);
            IntPtr unmangedPointer = Marshal.AllocHGlobal(fileData.Length);
            Marshal.Copy(fileData, 0, unmangedPointer, fileData.Length);
            XLSDKCall.API_SavePictureToAlbum(unmangedPointer, fileData.Length);
            Marshal.FreeHGlobal(unmangedPointer);
        }

        if(GUILayout.Button("Show LoadingProgress", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_ShowLoadingProgress("loading ...");
            // Invoke finds these methods by name, so renaming changeloading or stoploading without
            // updating the strings would silently drop the text change at 3 seconds and the hide
            // at 6 seconds.
            Invoke("changeloading", 3f);
            Invoke("stoploading", 6f);
        }

        if(GUILayout.Button("EventLog", GUILayout.Height(nBtnHeight))){
            // The event payload is the JSON text from getJsonObj; the third argument is the
            // literal "0:1:2:3".
            XLSDKCall.API_EventLogS("eventid", getJsonObj(), "0:1:2:3");
        }

        if(GUILayout.Button("GetNetworkType", GUILayout.Height(nBtnHeight))){
            LabelMsg = "Network Type: " + XLSDKCall.API_GetNetworkType().ToString();
        }
        if(GUILayout.Button("SetNetworkStateListener", GUILayout.Height(nBtnHeight))){
            // The label shows the value about to be sent, then the flag flips, so presses
            // alternate: starting from true, the first press sends true and shows Enable, and the
            // second sends false.
            LabelMsg = "Network Listen: " +  (bNetListenEnable?"Enable":"Disable");
            XLSDKCall.API_SetNetworkStateListener(bNetListenEnable);
            bNetListenEnable = !bNetListenEnable;
        }
        if(GUILayout.Button("SetBatteryStateListener", GUILayout.Height(nBtnHeight))){
            LabelMsg = "Battery Listen: " +  (bBatteryListenEnable?"Enable":"Disable");
            XLSDKCall.API_SetBatteryStateListener(bBatteryListenEnable);
            bBatteryListenEnable = !bBatteryListenEnable;
        }
   
        GUILayout.TextField("Video", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("PlayVideo", GUILayout.Height(nBtnHeight))){
            string path = null;
            if (Application.platform == RuntimePlatform.OSXEditor) {
                path = Application.temporaryCachePath;
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                path = Path.Combine(Application.dataPath, "Raw");
            } else {
                path = Path.Combine(Application.dataPath, "StreamingAssets");
            }

            // The video and its subtitle file are expected side by side in the platform folder
            // chosen above.
            string video = path + "/movie.mp4";
            string subtitle = path + "/movie.vtt";
            XLSDKCall.API_PlayVideo(video, 2, false, subtitle);
            LabelMsg = "PlayVideo: " + video + " SubTitle: " + subtitle;
        }
        if(GUILayout.Button("PlayVideoRect", GUILayout.Height(nBtnHeight))){
            string path = null;
            if (Application.platform == RuntimePlatform.OSXEditor) {
                path = Application.temporaryCachePath;
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                path = Path.Combine(Application.dataPath, "Raw");
            } else {
                path = Path.Combine(Application.dataPath, "StreamingAssets");
            }
            string video = path + "/movie.mp4";
            string subtitle = path + "/movie.vtt";
            // Same files as PlayVideo, but with the numbers 3 and true in place of 2 and false,
            // plus four extra integers 100, 100, 800 and 500.
            XLSDKCall.API_PlayVideoRect(video, 3, true, 100, 100, 800, 500, subtitle);
            LabelMsg = "PlayVideo: " + video + " SubTitle: " + subtitle;
        }
        if(GUILayout.Button("StopVideo", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_StopVideo();
        }

        GUILayout.TextField("Crash", GUILayout.Height(nTextFieldHeight));
        if(GUILayout.Button("Crash Unity", GUILayout.Height(nBtnHeight))){
            // Reading index 1 of a one-element array throws IndexOutOfRangeException, raising a
            // managed exception on purpose; the print is never reached.
            int a = (new int[1])[1];
            print(a);
        }
        if(GUILayout.Button("Crash Native", GUILayout.Height(nBtnHeight))){
            XLSDKCall.API_CrashTest();
        }

        if(GUILayout.Button("Exit Example", GUILayout.Height(nBtnHeight))){
            // Application.Quit is ignored when running inside the editor.
            Application.Quit();
        }

        // Ends the scroll view and then the area, reversing the order of their Begin calls.
        GUILayout.EndScrollView();
        GUILayout.EndArea();

        // The lower half of the window, starting 25 pixels below the middle, shows LabelMsg in the
        // wrapping white style.
        GUILayout.BeginArea (new Rect (4, windowRect.height/2 + 25, windowRect.width - 10, windowRect.height/2));
        GUILayout.Label(LabelMsg, messageStyle);
        GUILayout.EndArea();
       

        // DragWindow with no rectangle makes the whole window a drag handle; it comes last so the
        // controls drawn above get their clicks first.
        GUI.DragWindow ();
    }


    /// <summary>
    /// Static flags for the listener buttons; each press sends the current value and then inverts
    /// it.
    /// </summary>
    public static bool bNetListenEnable = true;
    public static bool bBatteryListenEnable = true;

    public static bool bGVoiceInit = false;
    public static int nGVoiceMode = -1;
    public static string kFileID = "";
    public static bool bJoinRoom = false;
    public static int nRoomMemberID = 0;
    public static string kRoomName = "gvoice";

    /// <summary>
    /// Called by Invoke 3 seconds after Show LoadingProgress to replace the loading text.
    /// </summary>
    void changeloading(){
        XLSDKCall.API_SetLoadingProgressMsg("loading ........");
    }
    /// <summary>
    /// Called by Invoke 6 seconds after Show LoadingProgress to close the progress display.
    /// </summary>
    void stoploading(){
        XLSDKCall.API_HideLoadingProgress();
    }
    /// <summary>
    /// Keeps the window's top-left corner on screen by limiting x to 0..Screen.width - width; with
    /// a 1920-pixel screen and a width of 1865 the range is 0..55, so a drag to x = 200 is pulled
    /// back to 55.
    /// </summary>
    private Rect ClampToScreen(Rect r)
	{
		r.x = Mathf.Clamp(r.x, 0, Screen.width - r.width);
		r.y = Mathf.Clamp(r.y, 0, Screen.height - r.height);
		return r;
	}

    /// <summary>
    /// Takes a double, so fractional seconds carry through AddSeconds; an input five seconds ahead
    /// of the current epoch seconds yields the local clock time five seconds from now.
    /// </summary>
    static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
    {
        // Unix timestamp is seconds past epoch
        System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        // ToLocalTime shifts the UTC value by the machine's time zone, so the label shows local
        // clock time.
        dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
        return dtDateTime;
    }
}
