/*
 * Most answers are not delivered immediately. SendMsgToLua appends an argument array to _list, and
 * update hands each array to GameLuaMain.Instance.LuaNotify, so nothing reaches Lua until update
 * runs. init and exit discard anything still queued. Battery, device id, network type and the push
 * flag are returned directly instead. Gallery calls go through Save2Gallery, and its callback
 * queues the result.
 */
using System;
using System.Net.NetworkInformation;
using daldarel;
using UnityEngine;
using System.Collections.Generic;
using PlatformUtil;

namespace Vendor
{
    // 内部版本: 没有发行商SDK. 登录回应无账号, 支付一律回应未支付;
    // 结果与 VendorDradeTec 的回调一样, 以 DRADETEC_EVENT 在 update() 中通知 Lua.
    // 只有发行商SDK才有的功能 (浮动球, 分享, 客服, 本地推送, 视频, 进度框...) 在这里不做任何事.
    public class VendorInhouse : IVendor
    {
        /// <summary>
        /// Each entry is one LuaNotify argument list: the notify type first, then the event name
        /// and its values.
        /// </summary>
        private readonly List<object[]> _list = new List<object[]>();
        /// <summary>
        /// This is only a flag that isPushEnable reads back, and it starts true. Nothing is
        /// scheduled or cancelled.
        /// </summary>
        private bool pushEnabled = true;
        private string deviceId;

        private void SendMsgToLua(params object[] args)
        {
            _list.Add(args);
        }

        private void NotPaid(string item)
        {
            daldarel.Service.Log.UnityLine("[VendorInhouse] purchase not paid: " + item);
            // Every pay entry point, including web pay, reports this same iAPPurchaseFail event
            // with the item id in the message.
            SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "iAPPurchaseFail", "inhouse: no payment for " + item);
        }

        private void NoAccount()
        {
            // login, autoLogin and doStartQRLogin all answer with this single getLoginData event.
            SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "getLoginData", "", "");
        }

        public void init()
        {
            // Events queued before init are dropped.
            _list.Clear();
            daldarel.Service.Log.UnityLine("[VendorInhouse] init, no vendor sdk");
        }

        public void exit()
        {
            _list.Clear();
        }

        public bool isInitDone()
        {
            return true;
        }

        public void update()
        {
            if (_list.Count == 0)
                return;

            // The queue is copied and cleared before notifying. Any SendMsgToLua made while
            // notifying therefore lands in the emptied list and goes out on the next update.
            var datas = _list.ToArray();
            _list.Clear();
            foreach (var data in datas)
            {
                // If GameLuaMain.Instance is null, these events are lost, because the queue has
                // already been cleared.
                GameLuaMain.Instance?.LuaNotify(data);
            }
        }

        // 登录: 没有账号系统
        public void login() { NoAccount(); }
        public void autoLogin() { NoAccount(); }
        public void doStartQRLogin() { NoAccount(); }

        // 支付: 一律未支付
        public void doPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
            NotPaid(goodsId);
        }

        public void doPromotingPay(string goodsName, int goodsNumber, string goodsId, string goodsRegisterId, double goodsPrice, string customparams, string goodsDescribe)
        {
            NotPaid(goodsId);
        }

        /// <summary>
        /// Returns true even though the order is reported as not paid through the queued event.
        /// </summary>
        public bool iapOrderStart(string _kItem, string _kPayload, int _nSubsType)
        {
            NotPaid(_kItem);
            return true;
        }

        public bool webPayOrderStart(string _kProductName, string _kProductID, string _kPayload)
        {
            NotPaid(_kProductID);
            return true;
        }

        // 没有支付成功的订单, 也就没有要确认或重试的订单
        public void iapOrderFinish(string _kItem, string _kPayload)
        {
            // Only a warning is logged. No event is queued, so Lua gets no reply.
            daldarel.Service.Log.UnityWarning("[VendorInhouse] iapOrderFinish without paid order: " + _kItem);
        }

        public void webPayOrderFinish(string _kItem, string _kPayload)
        {
            daldarel.Service.Log.UnityWarning("[VendorInhouse] webPayOrderFinish without paid order: " + _kItem);
        }

        // 页面: 没有要显示的页面, 直接回应关闭/同意
        public void firstView()
        {
            // firstViewPatched and firstViewLogined send this same firstViewFinish event.
            SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "firstViewFinish", "", 0);
        }

        public void firstViewPatched() { firstView(); }
        public void firstViewLogined() { firstView(); }

        public void showAgreeView()
        {
            SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "agreeViewOk");
        }

        // 设备
        public int getBattery()
        {
            // Delegates to SysUtil, so the value depends on that platform helper.
            return SysUtil.Instance.getBattery();
        }

        // 没有SDK的设备号: 本次运行里生成一次
        public string getDeviceId()
        {
            // Created lazily: the first call makes a GUID formatted with "N" (32 hex digits, no
            // hyphens), and later calls return it until the process ends. It is never saved.
            if (string.IsNullOrEmpty(deviceId))
                deviceId = Guid.NewGuid().ToString("N");
            return deviceId;
        }

        // 0: 无网络 1: 移动网络 2: wifi (与 XLSDKCall.API_GetNetworkType 一致); 内部版本有网络即按 wifi
        public int getNetworkType()
        {
            // NetworkInterface.GetIsNetworkAvailable only says whether some interface is up, so
            // this method returns 0 or 2 and never 1.
            return NetworkInterface.GetIsNetworkAvailable() ? 2 : 0;
        }

        public void enablePush() { pushEnabled = true; }
        public void disablePush() { pushEnabled = false; }
        public bool isPushEnable() { return pushEnabled; }

        public void savePictureToGallery(string path)
        {
            // The callback's ret value is forwarded unchanged in saveGalleryResult. The timing
            // depends on Save2Gallery, but delivery still waits for update.
            Save2Gallery.Instance.doSave2Gallery(path, (ret) =>
            {
                SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "saveGalleryResult", ret);
            });
        }

        public void doGetImagePath(int type, int fromType)
        {
            Save2Gallery.Instance.getImagePath(type, fromType, (path) =>
            {
                // A null or empty path is reported as onGetImagePathFailed, which carries no
                // further values.
                if (!string.IsNullOrEmpty(path))
                    SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "onGetImagePathSuccess", path);
                else
                    SendMsgToLua(GameLuaMain.NotifyType.DRADETEC_EVENT, "onGetImagePathFailed");
            });
        }

        // 统计: 没有统计SDK, 只记日志
        public void gameEventLog(string tag, string _json_str)
        {
            // The tag and JSON are only written to the log and go nowhere else.
            daldarel.Service.Log.UnityLine("[VendorInhouse] event " + tag + " " + _json_str);
        }

        public void submitExtendData(string dataType, string dataStr)
        {
            daldarel.Service.Log.UnityLine("[VendorInhouse] extendData " + dataType + " " + dataStr);
        }

        public void setExtData(string data, string type)
        {
            daldarel.Service.Log.UnityLine("[VendorInhouse] extData " + type + " " + data);
        }

        public void doGameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kServerName, string _kJsonOthers)
        {
            // _kJsonOthers is not included in the log line.
            daldarel.Service.Log.UnityLine("[VendorInhouse] gameStart " + _kAccountId + " " + _kCharacterId + " " + _kServerId + " " + _kServerName);
        }

        // 以下只有发行商SDK才有, 内部版本不做任何事
        public void logout() { }
        public void getProductsList() { }
        public void iapOrderRetry() { }
        public void webPayOrderRetry() { }
        public void payRuleView() { }
        public void showAgeView(string _kPaychannel, string _kProductId, string _kLevel) { }
        public void doInvestigation() { }
        public void doShare(string data) { }
        public void doOpenRequestReview() { }
        public void openUserCenter() { }
        public void regLocalPushMsg(int Id, string Title, string Content, string Date, string Hour, string Min, bool Daily) { }
        public void regLocalPushMsgByTimeStamp(int _nPushID, string _kTitle, string _kContent, string _kTimeStamp, bool _bDaily) { }
        public void clearLocalPushMsgById(int _nPushID) { }
        public void clearLocalPushMsg() { }
        public void callWebView(string title, int fullscreen_flag, int title_flag, string action, string customparams) { }
        public void customerSerivce() { }
        public void customerIm() { }
        public void doStartRecord() { }
        public void doStopRecord() { }
        public void showFloatBall(int _nValue, int _nPos) { }
        /// <summary>
        /// Always reports that no floating ball is showing, which matches showFloatBall doing
        /// nothing.
        /// </summary>
        public bool isFloatingBallShow() { return false; }
        public void openStoreComment(bool _bInApp) { }
        public void openWebView(string _kUrl) { }
        public void setNetworkStateListener(bool _bEnable) { }
        public void setSubmittal(int _nSubmittal) { }
        public void showLoadingProgress(string _kMsg) { }
        public void setLoadingProgressMsg(string _kMsg) { }
        public void hideLoadingProgressMsg() { }
        public void playVideo(string _kFile, bool _bCanTouchSkip, bool _bLoop) { }
        public void playVideoRect(string _kFile, bool _bCanTouchSkip, bool _bLoop, int _nX, int _nY, int _nWidth, int _nHeight) { }
        public void stopVideo() { }
        public void twitterShare(int _nType, string _sContent, string _sLinkUrl, string _sImgPath) { }
        public void lineShare(int _nType, string _sContent, string _sImgPath) { }
        public void showAIHelp() { }
    }
}
