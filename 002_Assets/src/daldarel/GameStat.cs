/*
 * Static facade over the platform vendor object. Most methods fetch DaldarelGlobal.GetVendor() at
 * call time and forward their arguments unchanged, returning the vendor's result where there is
 * one. No state is kept here apart from two flags and the level to load after a restart.
 * RestartGame and OnUnloadResDone form a pair: the first stores the level name and loads the
 * GameOver scene, and the second, called later on an instance, loads the stored level.
 * isSupportFunc is the only method with logic of its own, a fixed list of feature names.
 */
using System;
using LitJson;
using daldarel.res;
using daldarel.Service;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace daldarel
{
    public class GameStat
    {
        /// <summary>
        /// Process-wide flags; this class only holds them and never reads or sets them itself.
        /// </summary>
        public static bool RestartFlag { get; set; }

        public static bool LaunchedLuaSrv { get; set; }

        /// <summary>
        /// Written by RestartGame and read by OnUnloadResDone; null until RestartGame has run.
        /// </summary>
        static string startLevel;

        /// <summary>
        /// The default reloads StageMgr. The target is not loaded directly: GameOver is loaded
        /// first, and the stored name waits for OnUnloadResDone.
        /// </summary>
        public static void RestartGame(string _startLevel = "StageMgr")
        {
            startLevel = _startLevel;
            SceneManager.LoadScene("GameOver");
        }

        /// <summary>
        /// Login, logout and exit go straight to the vendor with no local state change.
        /// </summary>
        public static void OpenVendorLogin()
        {
            DaldarelGlobal.GetVendor().login();
        }

        /// <summary>
        /// Same vendor call as GameLuaMain.OnApplicationQuit.
        /// </summary>
        public static void Exit()
        {
            DaldarelGlobal.GetVendor().exit();
        }

        public static void VendorLogout()
        {
            DaldarelGlobal.GetVendor().logout();
        }

        /// <summary>
        /// Both strings pass through unchanged; their format is whatever the vendor expects.
        /// </summary>
        public static void SubmitVendorData(string dataType, string dataStr)
        {
            DaldarelGlobal.GetVendor().submitExtendData(dataType, dataStr);
        }

        /// <summary>
        /// Returns nothing, so no product list comes back from this call.
        /// </summary>
        public static void GetProductsList()
        {
            DaldarelGlobal.GetVendor().getProductsList();
        }

        /// <summary>
        /// DoPay and DoPromotingPay take the same seven arguments in the same order and differ only
        /// in the vendor method they call.
        /// </summary>
        public static void DoPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
            DaldarelGlobal.GetVendor().doPay(goodsName, goodsNumber, goodsId, goodsRegisterId, goodsPrice, customparams, goodsDescribe);
        }

        public static void DoPromotingPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
            DaldarelGlobal.GetVendor().doPromotingPay(goodsName, goodsNumber, goodsId, goodsRegisterId, goodsPrice, customparams, goodsDescribe);
        }

        public static void DoInvestigation()
        {
            DaldarelGlobal.GetVendor().doInvestigation();
        }

        /// <summary>
        /// Returns the vendor's value as is, with no range check or caching.
        /// </summary>
        public static int GetBattery()
        {
            return DaldarelGlobal.GetVendor().getBattery();
        }

        /// <summary>
        /// Instance method, unlike the rest; it loads the level stored by the last RestartGame, so
        /// without one it passes null to LoadScene.
        /// </summary>
        public void OnUnloadResDone()
        {
            SceneManager.LoadScene(startLevel);
        }

        public static void DoShare(string data)
        {
            DaldarelGlobal.GetVendor().doShare(data);
        }

        public static void DoOpenRequestReview()
        {
            DaldarelGlobal.GetVendor().doOpenRequestReview();
        }

        /// <summary>
        /// Asked of the vendor on every call, not cached.
        /// </summary>
        public static string GetDeviceId()
        {
            return DaldarelGlobal.GetVendor().getDeviceId();
        }
        
        /// <summary>
        /// tag and json_str are forwarded as given; nothing here checks the JSON.
        /// </summary>
        public static void LogGameEvent(string tag,string json_str)
        {
            DaldarelGlobal.GetVendor().gameEventLog(tag, json_str);
        }

        public static void SetExtData(string data,string type)
        {
            DaldarelGlobal.GetVendor().setExtData(data, type);
        } 

        /// <summary>
        /// Date, Hour and Min are strings passed on unparsed. ClearLocalPushMsg and
        /// LocalPushClearAll both reach the same clearLocalPushMsg call.
        /// </summary>
        public static void RegLocalPushMsg(int Id,string Title, string Content, string Date, string Hour, string Min, bool Daily)
        {
            DaldarelGlobal.GetVendor().regLocalPushMsg(Id, Title, Content, Date, Hour, Min, Daily);
        }

        public static void ClearLocalPushMsg()
        {
            DaldarelGlobal.GetVendor().clearLocalPushMsg();
        }

        public static void SavePictureToGallery(string path)
        {
            DaldarelGlobal.GetVendor().savePictureToGallery(path);
        }

        /// <summary>
        /// Returns nothing, so no image path comes back from this call.
        /// </summary>
        public static void DoGetImagePath(int type,int fromType)
        {
            DaldarelGlobal.GetVendor().doGetImagePath(type,fromType);
        }

        /// <summary>
        /// fullscreen_flag and title_flag are ints forwarded as is; their meaning is set by the
        /// vendor.
        /// </summary>
        public static void CallWebView(string title,int fullscreen_flag,int title_flag,string action,string customparams)
        {
            DaldarelGlobal.GetVendor().callWebView(title,fullscreen_flag,title_flag,action,customparams);
        }

        /// <summary>
        /// Forwards to customerSerivce, spelled as the vendor member is.
        /// </summary>
        public static void CustomerService()
        {
            DaldarelGlobal.GetVendor().customerSerivce();
        }

        public static void CustomerIm()
        {
            DaldarelGlobal.GetVendor().customerIm();
        }

        public static void OpenUserCenter()
        {
            DaldarelGlobal.GetVendor().openUserCenter();
        }

        /// <summary>
        /// Start and stop recording are separate calls; nothing here tracks whether a recording is
        /// running.
        /// </summary>
        public static void DoStartRecord()
        {
            DaldarelGlobal.GetVendor().doStartRecord();
        }

        public static void DoStopRecord()
        {
            DaldarelGlobal.GetVendor().doStopRecord();
        }
        
        public static void DoStartQRLogin()
        {
            DaldarelGlobal.GetVendor().doStartQRLogin();
        }

        public static void DoAutoLogin()
        {
            DaldarelGlobal.GetVendor().autoLogin();
        }

        /// <summary>
        /// Five strings forwarded in order, the last one named as JSON; none is validated here.
        /// </summary>
        public static void GameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kServerName, string _kJsonOthers)
        {
            DaldarelGlobal.GetVendor().doGameStart(_kAccountId, _kCharacterId, _kServerId, _kServerName, _kJsonOthers);
        }

        /// <summary>
        /// IAP order flow: start returns the vendor's bool, finish takes the same item and payload
        /// strings, and retry takes no arguments.
        /// </summary>
        public static Boolean IapOrderStart(string _kItem, string _kPayload, int _nSubsType)
        {
            return DaldarelGlobal.GetVendor().iapOrderStart(_kItem, _kPayload, _nSubsType);
        }

        public static void IapOrderFinish(string _kItem, string _kPayload)
        {
            DaldarelGlobal.GetVendor().iapOrderFinish(_kItem, _kPayload);
        }

        public static void IapOrderRetry()
        {
            DaldarelGlobal.GetVendor().iapOrderRetry();
        }

        /// <summary>
        /// Three first-view markers, each a plain forward with no arguments.
        /// </summary>
        public static void FirstView()
        {
            DaldarelGlobal.GetVendor().firstView();
        }

        public static void FirstViewPatched()
        {
            DaldarelGlobal.GetVendor().firstViewPatched();
        }
        
        public static void FirstViewLogined()
        {
            DaldarelGlobal.GetVendor().firstViewLogined();
        }
        
        /// <summary>
        /// The vendor member called here is showFloatBall; the query below asks the vendor each
        /// time.
        /// </summary>
        public static void ShowFloatingBall(int _nValue, int _nPos)
        {
            DaldarelGlobal.GetVendor().showFloatBall(_nValue, _nPos);
        }

        public static Boolean IsFloatingBallShow()
        {
            return DaldarelGlobal.GetVendor().isFloatingBallShow();
        }

        /// <summary>
        /// Forwards the URL without checking it.
        /// </summary>
        public static void OpenWebView(String _kUrl)
        {
            DaldarelGlobal.GetVendor().openWebView(_kUrl);
        }

        /// <summary>
        /// Despite the On prefix, these are ordinary calls that open vendor views, not event
        /// handlers.
        /// </summary>
        public static void OnShowAgreeView()
        {
            DaldarelGlobal.GetVendor().showAgreeView();
        }

        public static void OnShowPayRuleView()
        {
            DaldarelGlobal.GetVendor().payRuleView();
        }

        public static void OpenStoreComment(Boolean _bInApp)
        {
            DaldarelGlobal.GetVendor().openStoreComment(_bInApp);
        }

        public static void OnShowAgeView(String _kPaychannel, String _kProductId, String _kLevel)
        {
            DaldarelGlobal.GetVendor().showAgeView(_kPaychannel, _kProductId, _kLevel);
        }

        /// <summary>
        /// Mirrors the IAP trio: start returns the vendor's bool, while finish and retry only
        /// forward.
        /// </summary>
        public static Boolean WebOrderStart(String _kProductName, String _kProductID, String _kPayload)
        {
            return DaldarelGlobal.GetVendor().webPayOrderStart(_kProductName, _kProductID, _kPayload);
        }

        public static void WebOrderFinish(String _kItem, String _kPayload)
        {
            DaldarelGlobal.GetVendor().webPayOrderFinish(_kItem, _kPayload);
        }

        public static void WebOrderRetry()
        {
            DaldarelGlobal.GetVendor().webPayOrderRetry();
        }

        /// <summary>
        /// Timestamp form of RegLocalPushMsg, with the time as a string. LocalPushClear removes one
        /// id, while LocalPushClearAll removes all.
        /// </summary>
        public static void RegLocalPushMsgByTimeStamp(int _nPushID, String _kTitle, String _kContent, String _kTimeStamp, Boolean _bDaily)
        {
            DaldarelGlobal.GetVendor().regLocalPushMsgByTimeStamp(_nPushID, _kTitle, _kContent, _kTimeStamp, _bDaily);
        }

        public static void LocalPushClear(int _nPushID)
        {
            DaldarelGlobal.GetVendor().clearLocalPushMsgById(_nPushID);
        }

        public static void LocalPushClearAll()
        {
            DaldarelGlobal.GetVendor().clearLocalPushMsg();
        }

        /// <summary>
        /// Enable and disable are separate calls, and IsPushEnable asks the vendor each time.
        /// </summary>
        public static void OnEnablePush()
        {
            DaldarelGlobal.GetVendor().enablePush();
        }

        public static void OnDisablePush()
        {
            DaldarelGlobal.GetVendor().disablePush();
        }

        public static Boolean IsPushEnable()
        {
            return DaldarelGlobal.GetVendor().isPushEnable();
        }

        /// <summary>
        /// Returns the vendor's integer code without mapping it.
        /// </summary>
        public static int GetNetworkType()
        {
            return DaldarelGlobal.GetVendor().getNetworkType();
        }

        public static void SetNetworkStateListener(Boolean _bEnable)
        {
            DaldarelGlobal.GetVendor().setNetworkStateListener(_bEnable);
        }

        /// <summary>
        /// Loading progress is shown with a message, updated with a new message, then hidden.
        /// </summary>
        public static void ShowLoadingProgress(String _kMsg)
        {
            DaldarelGlobal.GetVendor().showLoadingProgress(_kMsg);
        }

        public static void SetLoadingProgressMsg(String _kMsg)
        {
            DaldarelGlobal.GetVendor().setLoadingProgressMsg(_kMsg);
        }

        public static void HideLoadingProgress()
        {
            DaldarelGlobal.GetVendor().hideLoadingProgressMsg();
        }

        /// <summary>
        /// playVideoRect adds an int position and size; both variants pass the skip and loop flags.
        /// </summary>
        public static void PlayVideo(String _kFile, Boolean _bCanTouchSkip, Boolean _bLoop)
        {
            DaldarelGlobal.GetVendor().playVideo(_kFile, _bCanTouchSkip, _bLoop);
        }

        public static void playVideoRect(String _kFile, Boolean _bCanTouchSkip, Boolean _bLoop, int _nX, int _nY, int _nWidth, int _nHeight)
        {
            DaldarelGlobal.GetVendor().playVideoRect(_kFile, _bCanTouchSkip, _bLoop, _nX, _nY, _nWidth, _nHeight);
        }

        public static void StopVideo()
        {
            DaldarelGlobal.GetVendor().stopVideo();
        }

        public static void SetSubmittal(int _nSubmittal)
        {
            DaldarelGlobal.GetVendor().setSubmittal(_nSubmittal);
        }

        /// <summary>
        /// Answers from a fixed list of ten names using exact, case-sensitive string equality; any
        /// other name, including null, gives false. For example, "Record" returns true and "record"
        /// returns false.
        /// </summary>
        public static bool isSupportFunc(string funcName)
        {
            if (funcName == "ab_loader"
                || funcName == "GetSystemCopyBuffer")
            {
                return true;
            }

            if (funcName == "AddMapComponentTypeCache") 
            {
                return true;
            }

            if (funcName == "SetEffectLevel") 
            {
                return true;
            }

            if (funcName == "ConsoleSvr") 
            {
                return true;
            }

            if (funcName == "Record") 
            {
                return true;
            }

            if (funcName == "NativeImageUpload") 
            {
                return true;
            }

            if (funcName == "ClearTrailRenderer") 
            {
                return true;
            }

            if (funcName == "SetSystemCopyBuffer")
            {
                return true;
            }

            if (funcName == "ClearPSTrailRenderer")
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// twitterShare and lineShare are plain forwards; only twitterShare takes a link URL.
        /// </summary>
        public static void twitterShare(int _nType, String _sContent, String _sLinkUrl, String _sImgPath)
        {
            DaldarelGlobal.GetVendor().twitterShare(_nType, _sContent, _sLinkUrl, _sImgPath);
        }

        public static void lineShare(int _nType, String _sContent, String _sImgPath)
        {
            DaldarelGlobal.GetVendor().lineShare(_nType, _sContent, _sImgPath);
        }

        public static void showAIHelp()
        {
            DaldarelGlobal.GetVendor().showAIHelp();
        }
    }
}
