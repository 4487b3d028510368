/*
 * Adapts the IVendor interface to the static XLSDKCall native SDK. Requests such as login, push
 * messages, payments, videos, sharing and event logs go straight to XLSDKCall, and results come
 * back through the nested VendorDradeTecCallBack, whose event overrides queue object arrays in the
 * static _list. update() hands each queued array to GameLuaMain.LuaNotify in arrival order and
 * then empties the list. init() must run before anything touches the queue or cbInstance, because
 * it creates both. gameEventLog parses a JSON string and picks an SDK event call by tag.
 */
using daldarel;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using PlatformUtil;
using System.Runtime.InteropServices;

namespace Vendor
{
    public class VendorDradeTec : IVendor
    {
        // static
        private static List<object[]> _list;
        /// <summary>
        /// Receives the SDK callbacks and also gets the results from savePictureToGallery and
        /// doGetImagePath, so those results reach Lua through the same queue; it stays null until
        /// init runs.
        /// </summary>
        private static VendorDradeTecCallBack cbInstance;


        /// <summary>
        /// Shuts down the native SDK without clearing the queue, so messages already in _list are
        /// still delivered by the next update.
        /// </summary>
        public void exit()
        {
            XLSDKCall.API_Destroy();
        }

        public void init()
        {
            // Created first because AddToList and update dereference _list. Calling init again
            // replaces the list, which drops undelivered messages, and creates a fresh callback
            // instance.
            _list = new List<object[]>();
            // create and init C# callback receiver
            cbInstance = ScriptableObject.CreateInstance<VendorDradeTecCallBack>();

            // XLSDK init
            XLSDKCall.API_Init();

            // set Korean by default
            XLSDKCall.API_SetLanguage("3");
        }

        /// <summary>
        /// Reports true without checking whether init has run.
        /// </summary>
        public bool isInitDone()
        {
            return true;
        }

        public void login()
        {
            XLSDKCall.API_Login();
        }

        public void logout()
        {
            XLSDKCall.API_Logout();
        }

        public void submitExtendData(string dataType, string dataStr)
        {
        }

        public void getProductsList()
        {
        }

        public void doPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
        }
        public void doPromotingPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
        }

        public int getBattery()
        {
            // The battery level comes from SysUtil rather than from the SDK.
            return SysUtil.Instance.getBattery();
        }

        public void doInvestigation()
        {
        }

        public void doShare(string data)
        {
        }

        public void doOpenRequestReview()
        {
        }

        public void changeAccount()
        {
        }

        public void openUserCenter()
        {
        }

        public string getDeviceId()
        {
            // The device id and channel are returned straight from the SDK with no caching, so
            // each call goes to the native side.
            return XLSDKCall.API_GetDeviceID();
        }

        public string getChannel()
        {
            return XLSDKCall.API_GetChannel();
        }

        public void setExtData(string data, string type)
        {
        }

        // register local push msg
        public void regLocalPushMsg(int Id, string Title, string Content, string Date, string Hour, string Min, bool Daily)
        {
            // The date, hour and minute go to the SDK as strings exactly as given, with no parsing
            // or range check here.
            XLSDKCall.API_LocalPushAdd(Id, Title, Content, Date, Hour, Min, Daily);
        }

        // register local push msg by timestamp 
        public void regLocalPushMsgByTimeStamp(int _nPushID, string _kTitle, string _kContent, string _kTimeStamp, bool _bDaily)
        {
            // The timestamp is also a string passed through unparsed, and the daily flag is
            // forwarded as is.
            XLSDKCall.API_LocalPushAddByTimeStamp(_nPushID, _kTitle, _kContent, _kTimeStamp, _bDaily);
        }
        // clear local push msg by Id
        public void clearLocalPushMsgById(int _nPushID)
        {
            XLSDKCall.API_LocalPushClear(_nPushID);
        }
        // clear all local push msg
        public void clearLocalPushMsg()
        {
            XLSDKCall.API_LocalPushClearAll();
        }
        // enable push msg recevie
        public void enablePush()
        {
            XLSDKCall.API_EnablePush();
        }
        // disable push msg recevie
        public void disablePush()
        {
            XLSDKCall.API_DisablePush();
        }
        // return true if push msg recevie is enabled
        public bool isPushEnable()
        {
            // Asks the SDK each time; nothing is remembered from enablePush or disablePush.
            return XLSDKCall.API_IsPushEnable();
        }

        // save picture to gallery
        public void savePictureToGallery(string path)
        {
            // The result lambda logs the flag and queues a saveGalleryResult message through
            // cbInstance. Lua sees it only after the next update call, and cbInstance must already
            // exist from init.
            Save2Gallery.Instance.doSave2Gallery(path, (ret) =>
            {
                UnityEngine.Debug.Log("doSave2Gallery result is: " + ret);
                cbInstance.SaveGalleryResult(ret);
            });
        }

        // get image path
        public void doGetImagePath(int type, int fromType)
        {
            // The path from Save2Gallery goes to cbInstance, which queues onGetImagePathSuccess
            // with the path, or onGetImagePathFailed when the path is null or empty.
            Save2Gallery.Instance.getImagePath(type, fromType, (path) =>
            {
                UnityEngine.Debug.Log("doGetImagePath result is: " + path);
                cbInstance.GetImagePath(path);
            });
        }


        public void callWebView(string title, int fullscreen_flag, int title_flag, string action, string customparams)
        {
        }

        public void customerSerivce()
        {
        }

        public void customerIm()
        {
        }

        public void doStartRecord()
        {
        }

        public void doStopRecord()
        {
        }

        public void doStartQRLogin()
        {
        }

        public void doGameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kServerName, string _kJsonOthers)
        {
            // All five identifiers, including the extra JSON, are forwarded as strings without
            // validation.
            XLSDKCall.API_GameStart(_kAccountId, _kCharacterId, _kServerId, _kServerName, _kJsonOthers);
        }

        public void autoLogin()
        {
            // Always passes 0 as the only argument of the SDK's auto-login call.
            XLSDKCall.API_AutoLogin(0);
        }

        public void firstView()
        {
            XLSDKCall.API_FirstView();
        }

        public void firstViewPatched()
        {
            XLSDKCall.API_FirstViewPatched();
        }
        public void firstViewLogined()
        {
            XLSDKCall.API_FirstViewLogined();
        }

        public void payRuleView()
        {
            XLSDKCall.API_PayRuleView();
        }

        public void showAgreeView()
        {
            XLSDKCall.API_ShowAgreeView();
        }

        public void showAgeView(string _kPaychannel, string _kProductId, string _kLevel)
        {
            // Forwards the three strings and adds an empty fourth argument.
            XLSDKCall.API_ShowAgeView(_kPaychannel, _kProductId, _kLevel, "");
        }

        public void showFloatBall(int _nValue, int _nPos)
        {
            XLSDKCall.API_ShowFloatingBall(_nValue, _nPos);
        }

        public bool isFloatingBallShow()
        {
            return XLSDKCall.API_IsFloatingBallShow();
        }

        public void openWebView(string _kUrl)
        {
            XLSDKCall.API_OpenWebView(_kUrl);
        }

        public void openStoreComment(bool _bInApp)
        {
            XLSDKCall.API_OpenStoreComment(_bInApp);
        }

        /// <summary>
        /// Returns the SDK's own result for starting an order, unchanged; iapOrderFinish takes the
        /// same item and payload strings.
        /// </summary>
        public bool iapOrderStart(string _kItem, string _kPayload, int _nSubsType)
        {
            return XLSDKCall.API_IAP_OrderStart(_kItem, _kPayload, _nSubsType);
        }

        public void iapOrderFinish(string _kItem, string _kPayload)
        {
            XLSDKCall.API_IAP_OrderFinish(_kItem, _kPayload);
        }
        public void iapOrderRetry()
        {
            XLSDKCall.API_IAP_OrderRetry();
        }

        public bool webPayOrderStart(string _kProductName, string _kProductID, string _kPayload)
        {
            // The web payment flow mirrors the in-app one: start returns the SDK's bool, finish
            // takes item and payload, and retry and verify are forwarded with no arguments.
            return XLSDKCall.API_WebPay_OrderStart(_kProductName, _kProductID, _kPayload);
        }
        public void webPayOrderFinish(string _kItem, string _kPayload)
        {
            XLSDKCall.API_WebPay_OrderFinish(_kItem, _kPayload);
        }
        public void webPayOrderRetry()
        {
            XLSDKCall.API_WebPay_OrderRetry();
        }
        public void webPayOrderVerify()
        {
            XLSDKCall.API_WebPay_OrderVerify();
        }

        public void setSubmittal(int _nSubmittal)
        {
            XLSDKCall.API_SetSubmittal(_nSubmittal);
        }

        public int getNetworkType()
        {
            return XLSDKCall.API_GetNetworkType();
        }

        public void setNetworkStateListener(bool _bEnable)
        {
            XLSDKCall.API_SetNetworkStateListener(_bEnable);
        }

        public void showLoadingProgress(string _kMsg)
        {
            // Showing, updating and hiding the native loading indicator each map to one SDK call;
            // hiding takes no message.
            XLSDKCall.API_ShowLoadingProgress(_kMsg);
        }

        public void setLoadingProgressMsg(string _kMsg)
        {
            XLSDKCall.API_SetLoadingProgressMsg(_kMsg);
        }

        public void hideLoadingProgressMsg()
        {
            XLSDKCall.API_HideLoadingProgress();
        }
        // game event log usage 
        public void gameEventLog(string tag, string _json_str)
        {
            // The JSON is parsed before the switch, so every tag, even one that reads no fields,
            // needs a string that JsonMapper can parse.
            JsonData json = JsonMapper.ToObject(_json_str);

            // Known tags map to dedicated SDK event calls. Fields are read through the helpers
            // below, so a missing key gives an empty string or zero instead of failing.
            switch (tag)
            {
                case "tapToStart":
                    XLSDKCall.API_EventLog_TapToStart();
                    break;
                case "showAnnounce":
                    XLSDKCall.API_EventLog_ShowAnnounce();
                    break;
                case "showServerList":
                    XLSDKCall.API_EventLog_ShowServerList();
                    break;
                case "selectServer":
                    XLSDKCall.API_EventLog_SelectServer();
                    break;
                case "clickEnterWorld":
                    {
                        // The server id is read as a string, so the JSON must hold it as a string
                        // value; a numeric value would fail the cast in getStringFormKey.
                        string _kServerID = getStringFormKey(json, "server_id");
                        XLSDKCall.API_EventLog_ClickEnterWorld(_kServerID);
                    }
                    break;
                case "getCharacterList":
                    XLSDKCall.API_EventLog_GetCharacterList();
                    break;
                case "clickCreateCharacter":
                    XLSDKCall.API_EventLog_ClickCreateCharacter();
                    break;
                case "createCharacterSucceed":
                    {
                        string racetype = getStringFormKey(json, "racetype");
                        string head_portrait = getStringFormKey(json, "head_portrait");
                        XLSDKCall.API_EventLog_CreateCharacterSucceed(racetype, head_portrait);
                    }
                    break;
                case "enterMainScene":
                    XLSDKCall.API_EventLog_EnterMainScene();
                    break;
                case "tutorialBegin":
                    {
                        string _kBeginID = getStringFormKey(json, "tuto_id");
                        XLSDKCall.API_EventLog_xlTutorial_begin(_kBeginID);
                    }
                    break;
                case "tutorialComplete":
                    {
                        string _kCompletionID = getStringFormKey(json, "tuto_id");
                        XLSDKCall.API_EventLog_xlTutorial_complete(_kCompletionID);
                    }
                    break;
                case "levelup":
                    {
                        // The level is read with getIntFormKey, so it must be a JSON integer; a
                        // missing lv sends level 0.
                        int _nLevel = getIntFormKey(json, "lv");
                        XLSDKCall.API_EventLog_levelup(_nLevel);
                    }
                    break;
                case "spentCredits":
                    {
                        // The credits come from the gem key as an integer and are paired with the
                        // strings under gem_event_id and item_id.
                        int _nCredits = getIntFormKey(json, "gem");
                        string _kInGameIndex = getStringFormKey(json, "gem_event_id");
                        string _kItemKind = getStringFormKey(json, "item_id");
                        XLSDKCall.API_EventLog_SpentCredits(_nCredits, _kInGameIndex, _kItemKind);
                    }
                    break;
                case "purchaseShowlist":
                    {
                        // The value under the key fromm is the only argument passed to the
                        // showlist event.
                        string _purchaseResult = getStringFormKey(json, "fromm");
                        XLSDKCall.API_EventLog_purchase_showlist(_purchaseResult);
                    }
                    break;
                case "purchaseCheckout":
                    {
                        // The price may be a JSON integer or a decimal: 5 gives 5f and 4.99 gives
                        // 4.99f. Checkout and complete read the same three keys.
                        float _nPrice = getFloatFormKey(json, "price");
                        string _kID = getStringFormKey(json, "IAPID");
                        string _kCurrency = getStringFormKey(json, "currency");
                        XLSDKCall.API_EventLog_purchase_checkout(_nPrice, _kID, _kCurrency);
                    }
                    break;
                case "purchaseComplete":
                    {
                        float _nPrice = getFloatFormKey(json, "price");
                        string _kID = getStringFormKey(json, "IAPID");
                        string _kCurrency = getStringFormKey(json, "currency");
                        XLSDKCall.API_EventLog_purchase_complete(_nPrice, _kID, _kCurrency);
                    }
                    break;
                case "patchStart":
                    {
                        // Logs twice: once through the dedicated patch_start call, and once as a
                        // generic string event named patch_start with empty args and the login
                        // platform. The args reach only the Unity log line.
                        string patch_type = getStringFormKey(json, "patch_type");
                        XLSDKCall.API_EventLog_patch_start(patch_type);

                        string _extentArgs = getStringFormKey(json, "args");
                        string _loginPlatform = getStringFormKey(json, "login_platform");
                        XLSDKCall.API_EventLogS("patch_start", "", _loginPlatform);
                        daldarel.Service.Log.UnityLine($"[VendorDradetec] patchStart {_loginPlatform} {_extentArgs}");
                        break;
                    }
                case "patchError":
                    {
                        string patch_type = getStringFormKey(json, "patch_type");
                        string _kFileName = getStringFormKey(json, "file_name");
                        string _kErrorType = getStringFormKey(json, "error_type");
                        XLSDKCall.API_EventLog_patch_error(patch_type, _kFileName, _kErrorType);
                    }
                    break;
                case "patchEnd":
                    {
                        string patch_type = getStringFormKey(json, "patch_type");
                        // Count and size are read as strings, not numbers, so JSON numbers here
                        // would fail the string cast.
                        string _kCount = getStringFormKey(json, "count");
                        string _kSize = getStringFormKey(json, "size");
                        XLSDKCall.API_EventLog_patch_end(patch_type, _kCount, _kSize);
                        
                        string _extentArgs = getStringFormKey(json, "args");
                        string _loginPlatform = getStringFormKey(json, "login_platform");
                        // As in patchStart, a second generic string event, here patch_end, is sent
                        // with empty args and the login platform, and the args appear only in the
                        // log line.
                        XLSDKCall.API_EventLogS("patch_end", "", _loginPlatform);
                        daldarel.Service.Log.UnityLine($"[VendorDradetec] patchEnd {_loginPlatform} {_extentArgs}");
                    }
                    break;
                case "forAnyString":
                    {
                        // Lets the caller choose the event name through log_key, and unlike the
                        // patch tags, the args are forwarded to the SDK.
                        string _logKey = getStringFormKey(json, "log_key");
                        string _extentArgs = getStringFormKey(json, "args");
                        string _loginPlatform = getStringFormKey(json, "login_platform");
                        XLSDKCall.API_EventLogS(_logKey, _extentArgs, _loginPlatform);
                        break;
                    }
                default:
                    {
                        // Any tag not listed above, including a misspelled one, falls through to
                        // the numeric event log. The tag text itself is not sent, and a missing
                        // log_id sends 0.
                        int _logID = getIntFormKey(json, "log_id");
                        string _extentArgs = getStringFormKey(json, "args");
                        string _loginPlatform = getStringFormKey(json, "login_platform");
                        XLSDKCall.API_EventLog(_logID, _extentArgs, _loginPlatform);
                        break;
                    }
            }
        }

        // play video
        public void playVideo(string _kFile, bool _bCanTouchSkip, bool _bLoop)
        {
            // The skip flag maps to 0 or 2 for the SDK's touch argument, so 1 is never passed; the
            // last argument is always empty.
            int _nTouch = 0;
            if (_bCanTouchSkip)
            {
                _nTouch = 2;
            }
            XLSDKCall.API_PlayVideo(_kFile, _nTouch, _bLoop, "");
        }

        // play video with rect
        public void playVideoRect(string _kFile, bool _bCanTouchSkip, bool _bLoop, int _nX, int _nY, int _nWidth, int _nHeight)
        {
            int _nTouch = 0;
            if (_bCanTouchSkip)
            {
                _nTouch = 2;
            }
            // Uses the same touch mapping as playVideo and forwards the rectangle as given.
            XLSDKCall.API_PlayVideoRect(_kFile, _nTouch, _bLoop, _nX, _nY, _nWidth, _nHeight, "");
        }

        // stop video, end of playing
        public void stopVideo()
        {
            XLSDKCall.API_StopVideo();
        }

        /**
        * type : choose share style (1 = URL share, 2 = Image share, 3 = text share)
        * content : share content
        * linkUrl : link Url if need. set null if not set content.
        * imgPath : share image path. set null if not set content.
        */
        public void twitterShare(int _nType, string _sContent, string _sLinkUrl, string _sImgPath)
        {
            // The arguments go to the SDK unchanged, and the type value is not checked here.
            XLSDKCall.API_TwitterShare(_nType, _sContent, _sLinkUrl, _sImgPath);
        }

        /* Line share 
         * type : choose share style (1 = URL share, 2 = Image share, 3 = text share)
         * content : share content
         * imgPath : share image path. set null if not set content.
         */
        public void lineShare(int _nType, string _sContent, string _sImgPath)
        {
            // The same unchecked pass-through as twitterShare, without a link argument.
            XLSDKCall.API_LineShare(_nType, _sContent, _sImgPath);
        }

        public void showAIHelp()
        {
            XLSDKCall.API_ShowAIHelp();
        }

        /// <summary>
        /// Returns an empty string for a missing key; a present value that is not a JSON string
        /// makes the cast throw instead of falling back.
        /// </summary>
        private string getStringFormKey(JsonData json, string key)
        {
            if (json.Keys.Contains(key))
            {
                return (string)json[key];
            }
            return "";
        }
        /// <summary>
        /// Returns 0 for a missing key; a present value must hold a JSON int for the cast to
        /// succeed.
        /// </summary>
        private int getIntFormKey(JsonData json, string key)
        {
            if (json.Keys.Contains(key))
            {
                return (int)json[key];
            }
            return 0;
        }
        /// <summary>
        /// Unlike the int helper, accepts both kinds of number: a double is narrowed to float, and
        /// anything else is read as an int and then widened. A missing key gives 0.
        /// </summary>
        private float getFloatFormKey(JsonData json, string key)
        {
            if (json.Keys.Contains(key))
            {
                JsonData value = json[key];
                if (value.IsDouble)
                {
                    return (float)(double)value;
                }
                return (int)value;
            }
            return 0f;
        }

        /// <summary>
        /// Receives the native SDK's callbacks and never calls Lua directly. Each reported event
        /// becomes an object array queued in the outer class's _list, made of DRADETEC_EVENT, an
        /// event name, and then the converted arguments.
        /// </summary>
        public class VendorDradeTecCallBack : XLSDKCallBackBase
        {
            /// <summary>
            /// Only queues the arguments; they reach Lua when the outer update drains the list.
            /// </summary>
            private void SendMsgToLua(params object[] args)
            {
                AddToList(args);
            }

            public void SaveGalleryResult(bool ret)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "saveGalleryResult",
                            ret);
            }

            public void GetImagePath(string path)
            {
                // A null or empty path is reported as a failure with no path argument, so Lua
                // receives a shorter array.
                if (!string.IsNullOrEmpty(path))
                {
                    SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "onGetImagePathSuccess",
                            path
                            );
                }
                else
                {
                    SendMsgToLua(
                                GameLuaMain.NotifyType.DRADETEC_EVENT,
                                "onGetImagePathFailed"
                                );
                }
            }

            /// <summary>
            /// Native string pointers are copied into managed strings with PtrToStringAnsi before
            /// queuing, so the queued message holds no native pointer; a zero pointer becomes null.
            /// </summary>
            public override void CSAgeViewQuota(System.IntPtr _kQuota, System.IntPtr _kOrderKey)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "ageViewQuota",
                            Marshal.PtrToStringAnsi(_kQuota),
                            Marshal.PtrToStringAnsi(_kOrderKey));
            }

            public override void CSAgreeViewOK()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "agreeViewOk");
            }

            /// <summary>
            /// The group is converted to a string, while the close command int is queued unchanged.
            /// </summary>
            public override void CSFirstViewFinish(System.IntPtr _kGroup, int _nCloseCmd)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "firstViewFinish",
                            Marshal.PtrToStringAnsi(_kGroup),
                            _nCloseCmd);
            }

            public override void CSFloatBallHideCB()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "floatBallHide");
            }

            public override void CSGetFBInviteData(System.IntPtr _kFBIDList)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "getFBInviteData",
                            Marshal.PtrToStringAnsi(_kFBIDList));
            }

            public override void CSGetFBLogined()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "getFBLogined");
            }

            public override void CSGetFBLogout()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "getFBLogout");
            }

            /// <summary>
            /// The login id and token are queued as plain strings in the Lua message, in that
            /// order.
            /// </summary>
            public override void CSGetLoginData(System.IntPtr _kLoginID, System.IntPtr _kLoginToken)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "getLoginData",
                            Marshal.PtrToStringAnsi(_kLoginID),
                            Marshal.PtrToStringAnsi(_kLoginToken));
            }

            /// <summary>
            /// The event id, the success int and the event data keep their native order in the
            /// message.
            /// </summary>
            public override void CSGVoiceEvents(System.IntPtr _kEventID, int _nSuccess, System.IntPtr _kEventData)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "gVoiceEvents",
                            Marshal.PtrToStringAnsi(_kEventID),
                            _nSuccess,
                            Marshal.PtrToStringAnsi(_kEventData));
            }

            public override void CSIAPConsumeFail(System.IntPtr _kMsg)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "iAPConsumeFail",
                            Marshal.PtrToStringAnsi(_kMsg));
            }

            public override void CSIAPConsumeSuccess(System.IntPtr _kPayload)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "iAPConsumeSuccess",
                            Marshal.PtrToStringAnsi(_kPayload));
            }

            public override void CSIAPPurchaseFail(System.IntPtr _kMsg)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "iAPPurchaseFail",
                            Marshal.PtrToStringAnsi(_kMsg));
            }

            /// <summary>
            /// The receipt comes first, then the payload; the iOS variant below adds the
            /// transaction id and the receipt length.
            /// </summary>
            public override void CSIAPPurchaseSuccess(System.IntPtr _kReceipt, System.IntPtr _kPayload)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "iAPPurchaseSuccess",
                            Marshal.PtrToStringAnsi(_kReceipt),
                            Marshal.PtrToStringAnsi(_kPayload));
            }

            public override void CSIAPPurchaseSuccessiOS(System.IntPtr _kReceipt, System.IntPtr _kPayload, System.IntPtr _kTransID, int _nReceiptLen)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "iAPPurchaseSuccessiOS",
                            Marshal.PtrToStringAnsi(_kReceipt),
                            Marshal.PtrToStringAnsi(_kPayload),
                            Marshal.PtrToStringAnsi(_kTransID),
                            _nReceiptLen);
            }

            /// <summary>
            /// Both network values are queued as raw ints without interpretation.
            /// </summary>
            public override void CSNetworkState(int _nType, int _nSignal)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "networkState",
                            _nType,
                            _nSignal);
            }

            public override void CSNotifyPause()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "notifyPause");
            }

            public override void CSNotifyResume()
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "notifyResume");
            }

            /// <summary>
            /// Forwards any pair of event id and data as otherEvents, leaving their meaning to Lua.
            /// </summary>
            public override void CSOtherEvents(System.IntPtr _kEventID, System.IntPtr _kEventData)
            {
                SendMsgToLua(
                            GameLuaMain.NotifyType.DRADETEC_EVENT,
                            "otherEvents",
                            Marshal.PtrToStringAnsi(_kEventID),
                            Marshal.PtrToStringAnsi(_kEventData));
            }

            public override void CSBatteryState(int _nState, float _fLevel)
            {
            }

            public override void CSStorageCloud(int _nMode, int _nSuccess, System.IntPtr _kData, int _nSize)
            {
            }
        }

        /// <summary>
        /// Drains the queue in arrival order, passes each array to LuaNotify, then clears the list
        /// so each message is handled once. With no GameLuaMain instance, the clear discards the
        /// messages. This throws if init has not created _list.
        /// </summary>
        public void update()
        {
            if (_list.Count == 0)
                return;

            foreach (var data in _list)
            {
                GameLuaMain.Instance?.LuaNotify(data);
            }
            _list.Clear();
        }

        /// <summary>
        /// Static, so the nested callback can queue without a reference to the vendor; it needs
        /// init to have created _list.
        /// </summary>
        static void AddToList(params object[] args)
        {
            _list.Add(args);
        }
    }
}
