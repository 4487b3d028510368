/*
 * Operations the game calls on a platform layer: account login, purchases, push notifications,
 * sharing, web views, video, loading dialogs, event logging and device queries. Most methods
 * return void, so results must come back some other way. In VendorInhouse they are queued as
 * DRADETEC_EVENT notifications and delivered to Lua from update.
 */
namespace Vendor
{
    // 发行商SDK接口 (DaldarelGlobal.GetVendor)
    public interface IVendor
    {
        void exit();
        void init();
        /// <summary>
        /// VendorInhouse returns true at once, so its init needs no waiting.
        /// </summary>
        bool isInitDone();
        void login();
        void logout();
        void submitExtendData(string dataType, string dataStr);
        void getProductsList();
        /// <summary>
        /// The purchase outcome is not returned here. VendorInhouse reports it as an
        /// iAPPurchaseFail event.
        /// </summary>
        void doPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe);
        void doPromotingPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe);
        int getBattery();
        void doInvestigation();
        void doShare(string data);
        void doOpenRequestReview();
        void openUserCenter();
        /// <summary>
        /// VendorInhouse generates this value on first use and keeps it only in memory.
        /// </summary>
        string getDeviceId();
        void setExtData(string data, string type);
        void regLocalPushMsg(int Id, string Title, string Content, string Date, string Hour, string Min, bool Daily);
        void regLocalPushMsgByTimeStamp(int _nPushID, string _kTitle, string _kContent, string _kTimeStamp, bool _bDaily);
        void clearLocalPushMsgById(int _nPushID);
        void clearLocalPushMsg();
        void enablePush();
        void disablePush();
        bool isPushEnable();
        void savePictureToGallery(string path);
        void doGetImagePath(int type, int fromType);
        void callWebView(string title, int fullscreen_flag, int title_flag, string action, string customparams);
        void customerSerivce();
        void customerIm();
        void doStartRecord();
        void doStopRecord();
        void doStartQRLogin();
        void doGameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kServerName, string _kJsonOthers);
        void autoLogin();
        void firstView();
        void firstViewPatched();
        void firstViewLogined();
        void payRuleView();
        void showAgreeView();
        void showAgeView(string _kPaychannel, string _kProductId, string _kLevel);
        void showFloatBall(int _nValue, int _nPos);
        bool isFloatingBallShow();
        void openWebView(string _kUrl);
        void openStoreComment(bool _bInApp);
        /// <summary>
        /// This returns bool while the result also arrives as an event. VendorInhouse returns true
        /// and still reports the order as not paid.
        /// </summary>
        bool iapOrderStart(string _kItem, string _kPayload, int _nSubsType);
        void iapOrderFinish(string _kItem, string _kPayload);
        void iapOrderRetry();
        bool webPayOrderStart(string _kProductName, string _kProductID, string _kPayload);
        void webPayOrderFinish(string _kItem, string _kPayload);
        void webPayOrderRetry();
        void setSubmittal(int _nSubmittal);
        int getNetworkType();
        void setNetworkStateListener(bool _bEnable);
        void showLoadingProgress(string _kMsg);
        void setLoadingProgressMsg(string _kMsg);
        void hideLoadingProgressMsg();
        void gameEventLog(string tag, string _json_str);
        void playVideo(string _kFile, bool _bCanTouchSkip, bool _bLoop);
        void playVideoRect(string _kFile, bool _bCanTouchSkip, bool _bLoop, int _nX, int _nY, int _nWidth, int _nHeight);
        void stopVideo();
        void twitterShare(int _nType, string _sContent, string _sLinkUrl, string _sImgPath);
        void lineShare(int _nType, string _sContent, string _sImgPath);
        void showAIHelp();
        /// <summary>
        /// VendorInhouse sends its queued results to Lua only from this method, so it must be
        /// called regularly for any callback to arrive.
        /// </summary>
        void update();
    }
}
