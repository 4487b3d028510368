using System.Security.Cryptography;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// XLSDKCall is encapsulation of all the SDK 's Native API call.	
/// </summary>
/// <remarks>
/// Design intention.
/// Use C#struct to interpret memory.
/// Because dll's register function call ,the performance's got problem when data is complex or in frqucently call situation.
/// If suffer of performance, do below action. 
/// 1 : Craete C++ dll in C# project, encapsulation all of the sdk api, and convert void* to IntPtr. 
/// 2 : DllImport("XLSDKWinLibR")
/// 3 : Calling ,and when frquently call, using struct. 
/// 4 : Try to do optimize in dll's code, not in C#, because XLSDK.dll is just a wraper code.
/// </remarks>
public class XLSDKCall : MonoBehaviour {

    /// <summary>
    /// Unity日志的前缀
    /// </summary>
    private const string TAG = "XLSDKCall: ";
    /// <summary>
    /// Every import in this class binds to this library name. DllImport needs a compile-time
    /// constant, so this has to stay a const. None of the imports set CharSet or CallingConvention,
    /// so the defaults apply. Strings cross as narrow ANSI char* copies that are valid only for the
    /// duration of the call. bool crosses as a 4-byte BOOL. Calls use the platform's default
    /// convention.
    /// </summary>
    private const string XLSDKLIB = "XLSDKWinLibR";

    /**************************/
    /*Unity 原生函数声明*/
    /**************************/
    [DllImport(XLSDKLIB, EntryPoint = "Native_Init")]
    private static extern void Native_Init();
    
    [DllImport(XLSDKLIB, EntryPoint = "Native_Destroy")]
    private static extern void Native_Destroy();

    /// <summary>
    /// A bool result uses default marshaling: a 4-byte value where any non-zero means true. The
    /// native function must return an int-sized value, not a 1-byte bool. The same rule holds for
    /// every bool-returning import below.
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_Steam_Init")]
    private static extern bool Native_Steam_Init();

    [DllImport(XLSDKLIB, EntryPoint = "Native_Steam_Poll")]
    private static extern void Native_Steam_Poll();

    /// <summary>
    /// The result is declared as IntPtr rather than string so the native buffer is only read. With
    /// a string return type, the default marshaler would try to free that buffer after copying it.
    /// The same applies to every pointer-returning import here.
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_Steam_GetSteamID")]
    private static extern IntPtr Native_Steam_GetSteamID();

    [DllImport(XLSDKLIB, EntryPoint = "Native_Steam_GetAppID")]
    private static extern IntPtr Native_Steam_GetAppID();

    [DllImport(XLSDKLIB, EntryPoint = "Native_Steam_GetAuthSessionTicket")]
    private static extern void Native_Steam_GetAuthSessionTicket();

    /// <summary>
    /// 设置游戏的语言。调用之后可立即调用获取游戏语言
    /// </summary>
    /// <param name="eLangCode">E_LANGCODE枚举值转换到char*</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetLanguage")]
    private static extern void Native_SetLanguage(string _kLangCode);

    /// <summary>
    /// 获取设备默认语言
    /// </summary>
    /// <param name="nMode">取0</param>
    /// <returns>返回设备语言字符串:zh-CN</returns>
    [DllImport(XLSDKLIB, EntryPoint = "Native_GetDeviceLang")]
    private static extern IntPtr Native_GetDeviceLang(int _nMode);

    /// <summary>
    /// 语言转换接口，内部使用Google接口。耗时操作，务必放到线程执行。
    /// </summary>
    /// <param name="kText">UTF-8要转换的字符串内容</param>
    /// <param name="kLang">要转换的语言类型</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_LanguageTranslate")]
    private static extern void Native_LanguageTranslate(string _kText, string _kLang);

    /// <summary>
    /// 获取设备设备唯一ID
    /// </summary>
    /// <returns>C#中调用，需要传回给SDK设备ID</returns>
    [DllImport(XLSDKLIB, EntryPoint = "Native_GetDeviceID")]
    private static extern IntPtr Native_GetDeviceID();

    /// <summary>
    /// 获取渠道来源，"official"、"google"
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_GetChannel")]
    private static extern IntPtr Native_GetChannel();

    /// <summary>
    /// 设置更新、公告等URL地址。
    /// </summary>
    /// <param name="_nValue">0:test 1:release 2:外走</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetSubmittal")]
    private static extern void Native_SetSubmittal(int _nValue);

    /* 更新API */
    /// <summary>
    /// 设置账号信息
    /// </summary>
    /// <param name="_kAccountId">字符串型账号id</param>
    /// <param name="_kCharacterId">角色ID</param>
    /// <param name="_kServerId">服务器ID</param>
    /// <param name="_kCharacterName">角色昵称</param>
    /// <param name="_kJsonOthers">目前空串</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_GameStart")]
    private static extern void Native_GameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kCharacterName, string _kJsonOthers);

    /* 更新API */
    /// <summary>
    /// 手动发起登录请求
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_Login")]
    private static extern void Native_Login();

    /* 更新API */
    /// <summary>
    /// 触发自动登录
    /// </summary>
    /// <param name="_bValue">true：登录UI有遮罩，玩家看不到登录UI。false：不进行任何操作。</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_AutoLogin")]
    private static extern void Native_AutoLogin(int _nMode);

    /// <summary>
    /// 退出登录
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_Logout")]
    private static extern void Native_Logout();

    /* 更新API */
    /// <summary>
    /// 登录状态检查
    /// </summary>
    /// <returns>0: 未登录。 1: 已经登录。</returns>
    [DllImport(XLSDKLIB, EntryPoint = "Native_GetLoginState")]
    private static extern int Native_GetLoginState();

    /// <summary>
    /// 开始画面超链接
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_FirstView")]
    private static extern void Native_FirstView();

    /// <summary>
    /// 补丁中画面超链接
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_FirstViewPatched")]
    private static extern void Native_FirstViewPatched();

    /// <summary>
    /// 进入游戏后画面超链接
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_FirstViewLogined")]
    private static extern void Native_FirstViewLogined();

    /// <summary>
    /// 付费规则作话框
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_PayRuleView")]
    private static extern void Native_PayRuleView();

    /// <summary>
    /// 协议画面
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowAgreeView")]
    private static extern void Native_ShowAgreeView();

    /// <summary>
    /// 年龄费用调查画面
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowAgeView")]
    private static extern void Native_ShowAgeView(string _kPaychannel, string _kProductId, string _kLevel, string _kPayload);

    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowFloatingBall")]
    private static extern void Native_ShowFloatingBall(int _nValue, int _nPos);

    [DllImport(XLSDKLIB, EntryPoint = "Native_IsFloatingBallShow")]
    private static extern bool Native_IsFloatingBallShow();

    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowAIHelp")]
    private static extern void Native_ShowAIHelp();

    /// <summary>
    /// WebView打开
    /// </summary>
    /// <param name="_kUrl">打开URL</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_OpenWebView")]
    private static extern void Native_OpenWebView(string _kUrl);

    /// <summary>
    /// 打开共有页面
    /// </summary>
    /// <param name="_kTarget">本地页面的名称:install/notice</param>
    /// <param name="_kQueryString">在本地页面附加的URL查询参数</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_OpenWebViewTarget")]
    private static extern void Native_OpenWebViewTarget(string _kTarget, string _kQueryString);

    /// <summary>
    /// A bool argument is likewise passed as a 4-byte value, 1 for true and 0 for false.
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_OpenStoreComment")]
    private static extern void Native_OpenStoreComment(bool _bInApp);

    /// <summary>
    /// 获取商品列表
    /// </summary>
    /// <returns>strust XLS_IAP_STOREINFOLIST</returns>
    [DllImport(XLSDKLIB, EntryPoint = "Native_IAP_GetStoreList")]
    private static extern IntPtr Native_IAP_GetStoreList();

    /// <summary>
    /// 购物开始请求
    /// </summary>
    /// <param name="_kItem">商品ID</param>
    /// <param name="_kPayload">任意载荷数据</param>
    /// <param name="_nSubsType">定期购入注释:0:一般商品区分，1:月定期购入，2:周定期购入，3:新月额定购入</param>
    /// <returns>ture:本效中开始处理。false:已有处理进行中</returns>
    [DllImport(XLSDKLIB, EntryPoint = "Native_IAP_OrderStart")]
    private static extern bool Native_IAP_OrderStart(string _kItem, string _kPayload, int _nSubsType);

    /// <summary>
    /// 购物完成消息
    /// </summary>
    /// <param name="_kItem">商品ID</param>
    /// <param name="_kPayload">任意载荷数据, 与OrderStart中一致</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_IAP_OrderFinish")]
    private static extern void Native_IAP_OrderFinish(string _kItem, string _kPayload);

    /// <summary>
    /// 再次查询并处理未处理的订单
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_IAP_OrderRetry")]
    private static extern void Native_IAP_OrderRetry();

    [DllImport(XLSDKLIB, EntryPoint = "Native_FridayStore_OrderStart")]
    private static extern bool Native_FridayStore_OrderStart(string _kProductName, float _fPrice, string _kProductID, string _kPayload);

    [DllImport(XLSDKLIB, EntryPoint = "Native_FridayStore_OrderFinish")]
    private static extern void Native_FridayStore_OrderFinish(string _kProductID, string _kPayload);

    [DllImport(XLSDKLIB, EntryPoint = "Native_FridayStore_OrderRetry")]
    private static extern void Native_FridayStore_OrderRetry();

    [DllImport(XLSDKLIB, EntryPoint = "Native_Web_OrderStart")]
    private static extern bool Native_Web_OrderStart(string _kProductName, string _kProductID, string _kPayload);

    [DllImport(XLSDKLIB, EntryPoint = "Native_Web_OrderFinish")]
    private static extern void Native_Web_OrderFinish(string _kProductID, string _kPayload);

    [DllImport(XLSDKLIB, EntryPoint = "Native_Web_OrderRetry")]
    private static extern void Native_Web_OrderRetry();

    [DllImport(XLSDKLIB, EntryPoint = "Native_Web_OrderVerify")]
    private static extern void Native_Web_OrderVerify();

    /// <summary>
    /// 登记推送通知
    /// </summary>
    /// <param name="_nPushID">6位数字</param>
    /// <param name="_kTitle">标题头</param>
    /// <param name="_kContent">内容</param>
    /// <param name="_kDate">推送日期(9:明天,8:后天,6:一周后):_bDaily为ture时，此参数无效</param>
    /// <param name="_kHour">推送时间</param>
    /// <param name="_kMin">推送时间</param>
    /// <param name="_bDaily">是否每天执行</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_LocalPushAdd")]
    private static extern void Native_LocalPushAdd(int _nPushID, string _kTitle, string _kContent, string _kDate, string _kHour, string _kMin, bool _bDaily);
    [DllImport(XLSDKLIB, EntryPoint = "Native_LocalPushAddByTimeStamp")]
    private static extern void Native_LocalPushAddByTimeStamp(int _nPushID, string _kTitle, string _kContent, string _kTimeStamp, bool _bDaily);

    /**
     * 取消预约通知
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_LocalPushClear")]
    private static extern void Native_LocalPushClear(int _nPushID);

    /**
     * 清除所有通知预约
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_LocalPushClearAll")]
    private static extern void Native_LocalPushClearAll();

    /**
     * 改变推送接收方式为接收
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_EnablePush")]
    private static extern void Native_EnablePush();

    /**
     * 改变推送接收方式为不接收
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_DisablePush")]
    private static extern void Native_DisablePush();

    /**
     * 获取推送接收方式
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_IsPushEnable")]
    private static extern bool Native_IsPushEnable();

    /// <summary>
    /// facebook website邀请
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_fbInvite")]
    private static extern void Native_fbInvite(string _kTitle, string _kMsg);

    /**
     * fackbook分享（分享系统）
     * @param _nType 要分享的媒体内容格式:0:纯文本,1:照片网页,2:视频网页,3:音频网页,4:照片视频的连接,5:，6:音频视频的连结
     * @param _kImgPath 沙盒内图片路径。
     * @param _kShareLinkUrl 要分享的URL。
     * @param _kCaption 标题文字头。
     * @param _kDescrition 分享文本信息.
     * @remarks 以下内容请参看facebook
     * https://developers.facebook.com/docs/sharing/ios
     * https://developers.facebook.com/docs/sharing/android#share
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_fbShare")]
    private static extern void Native_fbShare(int _nType, string _kImgPath, string _kShareLinkUrl, string _kCaption, string _kDescrition);

    /// <summary>
    /// 查询 fb 的登录状态。
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_fbIsLogined")]
    private static extern bool Native_fbIsLogined();

    /// <summary>
    /// 退出facebook会话
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_fbLogout")]
    private static extern void Native_fbLogout();

    /// <summary>
    /// 通过Twitter发送图片和文字。
    /// </summary>
    /// <param name="_nType">发布种类 0:文本信息 1:图片 2:视频 3:音频 4:connect</param>
    /// <param name="_kContent">在Twitter平台共享的内容</param>
    /// <param name="_kLinkUrl">打开连接</param>
    /// <param name="_kImgPath">图片地址。</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_TwitterShare")]
    private static extern void Native_TwitterShare(int _nType, string _kContent, string _kLinkUrl, string _kImgPath);

    /// <summary>
    /// 通过Line发送图片和文字。
    /// </summary>
    /// <param name="_nType">发布种类 0:文本信息 1:图片</param>
    /// <param name="_kContent">在Line平台共享的内容</param>
    /// <param name="_kImgPath">图片地址。</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_LineShare")]
    private static extern void Native_LineShare(int _nType, string _kContent, string _kImgPath);

    /// <summary>
    /// 进度条显示
    /// </summary>
    /// <param name="_kMsg">UTF-8字符串</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowLoadingProgress")]
    private static extern void Native_ShowLoadingProgress(string _kMsg);

    [DllImport(XLSDKLIB, EntryPoint = "Native_HideLoadingProgress")]
    private static extern void Native_HideLoadingProgress();

    /// <summary>
    /// 设定进度条上显示的文字
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetLoadingProgressMsg")]
    private static extern void Native_SetLoadingProgressMsg(string _kMsg);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GetNetworkType")]
    private static extern int Native_GetNetworkType();

    /// <summary>
    /// 立刻确认一次网络情况，并开始监视网络接通情况
    /// </summary>
    /// <param name="_bEnable">true:开启监视网络接通情况 false:停止监视网络接通情况</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetNetworkStateListener")]
    private static extern void Native_SetNetworkStateListener(bool _bEnable);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetBatteryStateListener")]
    private static extern void Native_SetBatteryStateListener(bool _bEnable);

    /// <summary>
    /// 播放游戏中的movie动画
    /// </summary>
    /// <param name="_kFile">动画的相对路径 eg:"movie/gameintro.mp4", "movie/subtitle.vtt"</param>
    /// <param name="_bLoop">循环播放或者只播放1次</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_PlayVideo")]
    private static extern void Native_PlayVideo(string _kFile, int _nSkipMode, bool _bLoop, string _kSubTitleFile);

    /// <summary>
    /// 播放游戏中的movie动画
    /// </summary>
    /// <param name="_kFile">动画的相对路径 eg:"movie/gameintro.mp4", "movie/subtitle.vtt"</param>
    /// <param name="_bLoop">循环播放或者只播放1次</param>
    /// <param name="_nX">URL查询参数附加至指定时，指定X坐标(left top=0,0 在右下方坐标为负，右上角为正)</param>
    /// <param name="_nY">URL查询参数附加至指定时,指定Y坐标</param>
    /// <param name="_nWidth">URL查询参数附加至指定时,指定所需宽度</param>
    /// <param name="_nHeight">URL查询参数附加至指定时,指定所需高度</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_PlayVideoRect")]
    private static extern void Native_PlayVideoRect(string _kFile, int _nSkipMode, bool _bLoop, int _nX, int _nY, int _nWidth, int _nHeight, string _kSubTitleFile);

    /// <summary>
    /// 停止游戏中的动画播放
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_StopVideo")]
    private static extern void Native_StopVideo();

    /// <summary>
    /// 显示一个激励广告，成功观看广告之后获得奖励
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowRewardAd")]
    private static extern void Native_ShowRewardAd(string _kADUnitID);

    /// <summary>
    /// 显示一个横幅广告，只有点击的时候才会获取奖励，（不要经常刷新，谷歌会对此进行惩罚。）
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowBannerAd")]
    private static extern void Native_ShowBannerAd(string _kADUnitID);

    /// <summary>
    /// 显示一个插屏广告，只有点击的时候才会获取奖励
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_ShowInterstitialAd")]
    private static extern void Native_ShowInterstitialAd(string _kADUnitID);

    /**
     * 数据文件上传
     * @param char* _pcData 数据本体
     * @param _nLen 数据大小（byte单位。10Mbyte别超过）
     * @param _kFileName 要上传数据的存储路径，包含文件名
     * @remarks 非同步请求，API返回之后OS和后台访问。
     * @remarks 该命令不会返回任何结果。断线重连之后会继续请求一次，SDK存储器溢出的情况下不备份而终止。
     * @remarks _kFileName是相对路径信息。system/ 这个情况下放置到development分类中，backup/这个情况下放置到live分类中
     * @remarks 后台发送url为"%s/%s/%s/%s/%s/%s/%s/%s/%.8x", kMaintenanceUrl, kProductName, kArea, device, userId, language, value, version, crc32Value(文件内容crc32 Hash码)
     * @remarks XLS和C#接口为 public static extern void Native_Storage_UploadData(IntPtr _pcData, int _nLen, string _kFileName);
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_Storage_UploadData")]
    private static extern void Native_Storage_UploadData(IntPtr _pcData, int _nLen, string _kFileName);

    /**
     * 文件请求API
     * @param _kFileName 要请求文件的名字。不仅可以请求curl/里面的文件，资源文件也同样请求
     * @remarks 但是SDK如果是此时挂死的话，将无法使用(放到线程中比较好)
     * @remarks XLS和C#接口为 public static extern void Native_Storage_DownloadData(string _kFileName)
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_Storage_DownloadData")]
    private static extern void Native_Storage_DownloadData(string _kFileName);

    /**
     * 文件删除
     * @param _kFileName 删除请求文件名
     * @remarks 请求删除服务器上的文件。如果向文件名中传入images/mission，则images文件夹下摆在mission文件夹下面的文件将全部被删除
     */
    [DllImport(XLSDKLIB, EntryPoint = "Native_Storage_Delete")]
    private static extern void Native_Storage_Delete(string _kFileName);

    [DllImport(XLSDKLIB, EntryPoint = "Native_PermissionStartup")]
    private static extern void Native_PermissionStartup();

    [DllImport(XLSDKLIB, EntryPoint = "Native_PermissionRequest")]
    private static extern void Native_PermissionRequest(string _kPermission);

    /// <summary>
    /// 图片在相册中保存
    /// </summary>
    /// <param name="_kImgData">内存中的PNG图片数据origin screen capture</param>
    /// <param name="_nLen">内存中的PNG图片数据长度</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SavePictureToAlbum")]
    private static extern void Native_SavePictureToAlbum(IntPtr _pImgData, int _nLen);

    /// <summary>
    /// COMMON埋点接口
    /// </summary>
    /// <param name="_nEventID">数字指定埋点ID</param>
    /// <param name="_kJsonArgs">图片附加的参数等json格式数据</param>
    /// <param name="_kLogPlatform">空串:所以平台都发送 bugly:只发送bugly</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog")]
    private static extern void Native_EventLog(int _nEventID, string _kJsonArgs, string _kLogPlatform);

    /// <summary>
    /// COMMON埋点接口
    /// </summary>
    /// <param name="_kEventID">字符串指定埋点ID</param>
    /// <param name="_kJsonArgs">图片附加的参数等json格式数据</param>
    /// <param name="_kLogPlatform">空串:所以平台都发送 bugly:只发送bugly</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLogS")]
    private static extern void Native_EventLogS(string _kEventID, string _kJsonArgs, string _kLogPlatform);

    /// <summary>
    /// Tap Tap to start日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_TapToStart")]
    private static extern void Native_EventLog_TapToStart();

    /// <summary>
    /// 进入公告登录画面日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_ShowAnnounce")]
    private static extern void Native_EventLog_ShowAnnounce();

    /// <summary>
    /// 服务器列表显示日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_ShowServerList")]
    private static extern void Native_EventLog_ShowServerList();

    /// <summary>
    /// Select Server日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_SelectServer")]
    private static extern void Native_EventLog_SelectServer();

    /// <summary>
    /// clickEnterWorld日志埋点
    /// </summary>
    /// <param name="_kServerID">选择的服务器ID</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_ClickEnterWorld")]
    private static extern void Native_EventLog_ClickEnterWorld(string _kServerID);

    /// <summary>
    /// 获取角色列表完成，进入英雄选择画面日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_GetCharacterList")]
    private static extern void Native_EventLog_GetCharacterList();

    /// <summary>
    /// clickCreateCharacter日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_ClickCreateCharacter")]
    private static extern void Native_EventLog_ClickCreateCharacter();

    /// <summary>
    /// 角色创建完成日志埋点
    /// </summary>
    /// <param name="_kRacetype">创建英雄的职业</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_CreateCharacterSucceed")]
    private static extern void Native_EventLog_CreateCharacterSucceed(string _kRacetype, string _kHeadPortrait);

    /// <summary>
    /// Native_EventLog_EnterMainScene日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_EnterMainScene")]
    private static extern void Native_EventLog_EnterMainScene();

    /// <summary>
    /// Native_EventLog_xlTutorial_begin日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_xlTutorial_begin")]
    private static extern void Native_EventLog_xlTutorial_begin(string _kTutoID);

    /// <summary>
    /// Native_EventLog_xlTutorial_complete日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_xlTutorial_complete")]
    private static extern void Native_EventLog_xlTutorial_complete(string _kTutoID);

    /// <summary>
    /// Level_up日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_levelup")]
    private static extern void Native_EventLog_levelup(int _nLv);

    /// <summary>
    /// 宝石消耗日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_SpentCredits")]
    private static extern void Native_EventLog_SpentCredits(int _nGem, string _kGemEventID, string _kItemID);

    /// <summary>
    ///  点击宝石商店按钮日志埋点
    /// </summary>
    /// <param name="_kFrom">“onLoginFrom”</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_purchase_showlist")]
    private static extern void Native_EventLog_purchase_showlist(string _kFrom);

    /// <summary>
    ///  购买礼包开始日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_purchase_checkout")]
    private static extern void Native_EventLog_purchase_checkout(float _fPrice, string _kIAPID, string _kCurrency);

    /// <summary>
    ///  购买礼包完成日志埋点
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_purchase_complete")]
    private static extern void Native_EventLog_purchase_complete(float _fPrice, string _kIAPID, string _kCurrency);

    /// <summary>
    /// 补丁下载开始日志埋点
    /// </summary>
    /// <param name="_kPatchType">"DownloadList":补丁下载开始【离开公告画面】;"FileDownload":补丁下载开始【补丁开始下载】</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_patch_start")]
    private static extern void Native_EventLog_patch_start(string _kPatchType);

    /// <summary>
    /// 补丁下载发生错误
    /// </summary>
    /// <param name="_kPatchType">"DownloadList":补丁下载开始【离开公告画面】:"FileDownload":补丁下载开始【补丁开始下载】</param>
    /// <param name="_kFileName">补丁文件名列表【文件之间使用空格隔开】</param>
    /// <param name="_kErrorType">通讯层ERROR</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_patch_error")]
    private static extern void Native_EventLog_patch_error(string _kPatchType, string _kFileName, string _kErrorType);

    /// <summary>
    /// 补丁下载完成【进入游戏时】
    /// </summary>
    /// <param name="_kPatchType">"DownloadList":补丁下载开始【离开公告画面】:"FileDownload":补丁下载开始【补丁开始下载】</param>
    /// <param name="_kCount">补丁文件数（kPatchType =="DownloadList"的时候此项为"-1"）</param>
    /// <param name="_kSize">补丁量【单位M】（kPatchType == "DownloadList"的时候此项为"-1"）</param>
    [DllImport(XLSDKLIB, EntryPoint = "Native_EventLog_patch_end")]
    private static extern void Native_EventLog_patch_end(string _kPatchType, string _kCount, string _kSize);

    /// <summary>
    /// crash测试
    /// </summary>
    /// <remarks>Bugly上传规则:第一次启动。重启之前的dump文件只能上传1次</remarks>
    [DllImport(XLSDKLIB, EntryPoint = "Native_CrashTest")]
    private static extern void Native_CrashTest();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_Init")]
    private static extern void Native_GVoice_Init(string _kOpenID, string _kAppID, string _kAppKey, string _kUrl);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_SetMode")]
    private static extern void Native_GVoice_SetMode(int _nMode);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_StartRecord")]
    private static extern void Native_GVoice_StartRecord();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_CancelRecord")]
    private static extern void Native_GVoice_CancelRecord();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_FinishRecord")]
    private static extern void Native_GVoice_FinishRecord();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_StartPlay")]
    private static extern void Native_GVoice_StartPlay(string _kRecordID);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_StopPlay")]
    private static extern void Native_GVoice_StopPlay();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_SpeechToText")]
    private static extern void Native_GVoice_SpeechToText(int _nLanguage);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_JoinTeamRoom")]
    private static extern void Native_GVoice_JoinTeamRoom(string _kRoomName);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_JoinNationalRoom")]
    private static extern void Native_GVoice_JoinNationalRoom(string _kRoomName, int _nRole);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_ForbidMember")]
    private static extern void Native_GVoice_ForbidMember(int _nMember, bool _bEnable);

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_OpenMic")]
    private static extern void Native_GVoice_OpenMic();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_CloseMic")]
    private static extern void Native_GVoice_CloseMic();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_GetMicLevel")]
    private static extern int Native_GVoice_GetMicLevel();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_OpenSpeaker")]
    private static extern void Native_GVoice_OpenSpeaker();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_CloseSpeaker")]
    private static extern void Native_GVoice_CloseSpeaker();

    [DllImport(XLSDKLIB, EntryPoint = "Native_GVoice_QuitRoom")]
    private static extern void Native_GVoice_QuitRoom(string _kRoomName);

    [DllImport(XLSDKLIB, EntryPoint = "Native_Bugly_SetGameStart")]
    private static extern void Native_Bugly_SetGameStart(string _kAccountId, string _kCharacterId, string _kServerId);

    [DllImport(XLSDKLIB, EntryPoint = "Native_Bugly_SetLog")]
    private static extern void Native_Bugly_SetLog(string _kKey, string _kValue);

    [DllImport(XLSDKLIB, EntryPoint = "Native_DMM_Login")]
    private static extern void Native_DMM_Login();

    /// <summary>
    /// Unity Behavior start function
    /// </summary>
    /// <remarks>
    /// Behavior设定时，游戏启动之后调用。
    /// </remarks>
    void Start() {
        UnityEngine.Debug.Log("XLSDKCall Start");

        // The callback type is looked up by this name string at run time. Renaming that class
        // still compiles, but this call then finds no type. The returned instance is not kept
        // anywhere. It is created before API_Init, so it already exists when native initialization
        // begins.
        ScriptableObject.CreateInstance("XLSDKCallBack");
        // Start runs once for each enabled instance of this component. A second XLSDKCall in a
        // scene would call Native_Init again, because no init flag is kept on this side.
        API_Init();
    }

    /// <summary>
    /// Mono behavior event. OnDestory is an event that Mono Behavoir call.
    /// </summary>
    void OnDestroy() {
        // This pairs with API_Init in Start. The API_ wrappers are static and hold no state, so
        // they stay callable after this component is destroyed. Keeping them away from a torn-down
        // library is the caller's job.
        API_Destroy();
    }

    /**************************/
    /*SDK API封装*/
    /**************************/

    /// <summary>
    /// 初始化
    /// </summary>
	public static void API_Init() {
        Native_Init();
    }

    /// <summary>
    /// 解放
    /// </summary>
    public static void API_Destroy() {
        Native_Destroy();
    }

    public static bool API_Steam_Init() {
        return Native_Steam_Init();
    }

    public static void API_Steam_Poll() {
        Native_Steam_Poll();
    }

    public static string API_Steam_GetSteamID() {
        // PtrToStringAnsi copies the bytes up to the first NUL into a new managed string. It
        // returns null when the pointer is zero, so callers can receive null instead of an ID. The
        // native buffer is not released here, so its ownership stays with the library.
        return Marshal.PtrToStringAnsi(Native_Steam_GetSteamID()); 
    }

    public static string API_Steam_GetAppID() {
        // This uses the same conversion as the Steam ID. A zero pointer gives null, and the buffer
        // stays with the library.
        return Marshal.PtrToStringAnsi(Native_Steam_GetAppID()); 
    }

    public static void API_Steam_GetAuthSessionTicket() {
        Native_Steam_GetAuthSessionTicket();
    }

    /// <summary>
    /// XL SDK的提交模式的设定和取得
    /// </summary>
    public static void API_SetSubmittal(int _nValue) {
        // The int is passed unchecked, so values outside 0 to 2 reach the library as-is.
        Native_SetSubmittal(_nValue);
    }

    /// <summary>
    /// SDK语言设定
    /// 游戏语言从SDK的语言设定正常取得。
    /// 假设是防止未设置SDK语言，SDK能提供缺省语言。
    /// SDK的缺省语言参照设备默认语言API。
    /// </summary>
    /// <param name="_kLangCode"> _kLangCode是:"ja","cht","en","fr","de","ko" </param>
    /// <example>
    /// <code>
    /// XLSDKCall.API_SetLanguage("zh-CN");
    /// </code>
    /// </example>
    public static void API_SetLanguage(string _kLangCode) {
        // The code is passed through as given. No check against the listed codes is made on this
        // side.
        Native_SetLanguage(_kLangCode);
    }

    /// <summary>
    /// 取得设备默认语言
    /// </summary>
    /// <param name="uiMode">取0</param>
    /// <returns>设备默认语言</returns>
    public static string API_GetDeviceLang(int _nMode) {
        // The result is copied into a managed string at once, so a later native call that reuses
        // the buffer cannot change it. A zero pointer gives null.
        return Marshal.PtrToStringAnsi(Native_GetDeviceLang(_nMode));
    }


    /// <summary>
    /// 语言转换接口，内部使用Google接口。耗时操作，务必放到线程执行。
    /// </summary>
    /// <param name="_kText">UTF-8要转换的字符串内容</param>
    /// <param name="_kLang">要转换的语言类型</param>
    public static void API_LanguageTranslate(string _kText, string _kLang) {
        // This runs on the calling thread and starts no thread of its own. The slow-call warning
        // in the summary therefore applies to whoever calls it. Calling it from Update blocks the
        // frame.
        Native_LanguageTranslate(_kText, _kLang);
    }

    /// <summary>
    /// 接续赋码对象获取
    /// 游戏内的接续码拿设备ID对象。
    /// </summary>
    /// <returns>接续码对象设备ID</returns>
    public static string API_GetDeviceID() {	
        // A zero pointer gives null, so callers that build a code from the device ID must handle a
        // missing value.
        return Marshal.PtrToStringAnsi(Native_GetDeviceID());
    }

    /// <summary>
    /// 获取渠道来源，"official"、"google"
    /// </summary>
    /// <returns>渠道来源</returns>
    public static string API_GetChannel() {	
        // This is copied the same way. Null means the library returned no pointer.
        return Marshal.PtrToStringAnsi(Native_GetChannel());
    }

    /// <summary>
    /// SDK的设定信息开始调用，各平台提供这个参数给SDK
    /// </summary>
    /// <param name="_kAccountId">游戏内账户ID。未设定时设定为"None"</param>
    /// <param name="_kcharacterID">选择游戏内角色ID。未设定时设定为"None"</param>
    /// <param name="_kServerId">玩游戏内的服务器ID。SDK0。未设定时零"1"</param>
    /// <param name="_kCharacterName">游戏内角色昵称。未设定时设定为"None"</param>
    /// <param name="_kJsonOthers">预约。{}형식으로空。登陆时相同到所有当SDK的送信数据。</param>
    /// <remarks>
    /// (至关重要)最先用户一旦输入"启动游戏"或"角色选择"等菜单键，那么标志游戏从法律上开始从中須调用FB分析数据相关'游戏starkt(Game Start)'事件。
    /// </remarks>
    public static void API_GameStart(string _kAccountId, string _kCharacterId, string _kServerId, string _kCharacterName, string _kJsonOthers) {
        // All five strings go across in this order. Swapping two ids compiles cleanly, because
        // they share the same type.
        Native_GameStart(_kAccountId, _kCharacterId, _kServerId, _kCharacterName, _kJsonOthers);
    }

    /// <summary>
    /// 开始用户认证所有平台SDK调用这个API开始用户认证
    /// </summary>
    /// <remarks>
    /// 统一平台SDK的统一法律程序。玩家容器的登录或游客账户连接
    /// </remarks>
    public static void API_Login() {
        Native_Login();
    }

    /// <summary>
    /// 自动登录
    /// 游戏启动后，假设这个从不自动登录带API调
    /// 如果存储在SDK的以前用户相关登录信息，SDK让自动登录
    /// </summary>
    /// <param name="uiMode">0:免费。1:限制</param>
    public static void API_AutoLogin(int _nMode) {
        Native_AutoLogin(_nMode);
    }

    /// <summary>
    /// 回发到登录菜单Logoff→SDK用API此
    ///在SDK中的登录信息初始化
    /// </summary>
    /// <remarks>
    /// 登出: 标志账号要关闭，不仅在IOS和Android游戏身账户可以转换登录菜单。
    /// </remarks>
    public static void API_Logout() {
        Native_Logout();
    }

    /// <summary>
    ///当玩家使用这API是否查询辅业是否为登录状态
    /// </summary>
    /// <returns>0：玩家处于待登陆，1：玩家处于login</returns>
    public static int API_GetLoginState() {	
        // The result is returned as an int, not a bool. Only 0 and 1 are documented.
        return Native_GetLoginState();
    }

    /// <summary>
    /// 游戏入口页web调用的接口
    /// 
    /// </summary>
    /// <remarks>
    /// 3rd web企划是调用这个API
    /// </remarks>
    public static void API_FirstView() {
        Native_FirstView();
    }

    /// <summary>
    /// 补丁层页面website调用API
    /// </summary>
    public static void API_FirstViewPatched() {
        Native_FirstViewPatched();
    }

    /// <summary>
    /// '登陆后程序页网站调用此API
    /// </summary>
    public static void API_FirstViewLogined() {
        Native_FirstViewLogined();
    }

    /// <summary>
    /// '商品付款时电file的介绍的web活动相应的API
    /// </summary>
    public static void API_PayRuleView() {
        Native_PayRuleView();
    }

    public static void API_ShowAgreeView() {
        Native_ShowAgreeView();
    }

    public static void API_ShowAgeView(string _kPaychannel, string _kProductId, string _kLevel, string _kPayload) {
        // The four strings are passed in the same order as the native declaration.
        Native_ShowAgeView(_kPaychannel, _kProductId, _kLevel, _kPayload);
    }

    public static void API_ShowFloatingBall(int _nValue, int _nPos) {
        // Both ints are passed unchanged. Their meaning comes from the library.
        Native_ShowFloatingBall(_nValue, _nPos);
    }

    public static bool API_IsFloatingBallShow() {
        return Native_IsFloatingBallShow();
    }

    public static void API_ShowAIHelp() {
        Native_ShowAIHelp();
    }

    /// <summary>
    /// 游戏内OK到web
    /// </summary>
    /// 
    /// <param name="_kUrl">
    /// （string）显示URL。null字符串可以。
    /// 相对路径："Www/~"
    /// 绝对路径："Http:~"，"Member:~"
    /// </param>
    /// 
    /// <remarks>
    /// 游戏中回覆游戏
    /// </remarks>
    public static void API_OpenWebView(string _kUrl) {
        // The URL is passed unchanged, with no check and no encoding on this side.
        Native_OpenWebView(_kUrl);
    }

    /// <summary>
    /// 打开共有页面
    /// </summary>
    /// <param name="_kTarget">本地页面的名称:install/notice</param>
    /// <param name="_kQueryString">在本地页面附加的URL查询参数</param>
    public static void API_OpenWebViewTarget(string _kTarget, string _kQueryString) {
        Native_OpenWebViewTarget(_kTarget, _kQueryString);
    }

    /// <summary>
    /// 在SDK处于登录状态的情况下通过AppId呼到Google Play的评级画面
    /// 或下载到apk的asset的应用程序呼到Amazon的评级画面
    /// </summary>
    /// <param name="_bInApp">
    /// （bool）
    /// true:调用应用内评级页面。false:调用专门的应用商店评级页面。
    /// 另外，只有谷歌版才有此接口。
    /// </param>
    public static void API_OpenStoreComment(bool _bInApp) {
        Native_OpenStoreComment(_bInApp);
    }


    /// <summary>
    /// 获取商品列表
    /// </summary>
    /// <returns>商品列表JSON</returns>
    public static string API_IAP_GetStoreList() {
        // The list is read as a single NUL-terminated ANSI string. Callers get null rather than an
        // empty list when the pointer is zero, so check for null before parsing.
        return Marshal.PtrToStringAnsi(Native_IAP_GetStoreList());
    }

    /// <summary>
    /// 购买请求
    /// </summary>
    /// <param name="_kItemID">商品ID</param>
    /// <param name="_kPayload">任意载荷数据, 订单结束的时侯传回来。自定义的清单id</param>
    // 定期购入选项 0:普通购物 1:月定期购入 2:周定期购入 3:新月额定购入
    ///<returns>true:处理开始 false:已有处理进行中</returns>
    public static bool API_IAP_OrderStart(string _kItem, string _kPayload, int _nSubsType) {
        // The log line is written before the native call, so it is present even if that call does
        // not return. The item, payload and subscription type are written to the Unity log in
        // full, separated by "/".
        UnityEngine.Debug.Log("XLSDKCall: call API_IAP_OrderStart: " + _kItem + "/" + _kPayload + "/" + _nSubsType);
        // A false result means another order is still being processed and this one was not
        // started.
        return Native_IAP_OrderStart(_kItem, _kPayload, _nSubsType);
    }

    /// <summary>
    /// 购物成功确认
    /// </summary>
    /// <param name="_kItemID">商品ID</param>
    /// <param name="_kPayload">任意载荷数据</param>
    public static void API_IAP_OrderFinish(string _kItem, string _kPayload) {
        // This is logged before the call, in the same format as OrderStart, so each start and
        // finish pair can be matched in the log.
        UnityEngine.Debug.Log("XLSDKCall: call API_IAP_OrderFinish: " + _kItem + "/" + _kPayload);
        // The payload has to be the same string that was passed to API_IAP_OrderStart for this
        // item. The library matches the two calls by it.
        Native_IAP_OrderFinish(_kItem, _kPayload);
    }

    /// <summary>
    /// 重新处理未完成Ordering
    /// 如果游戏在“购买开始”之后买了OrderFinish请求,那么游戏下次启动时,OrderRetry会发生
    /// </summary>
    public static void API_IAP_OrderRetry() {
        // This is logged before the retry so that any orders resumed on startup can be told apart
        // from new ones in the log.
        UnityEngine.Debug.Log("XLSDKCall: call API_IAP_OrderRetry");
        Native_IAP_OrderRetry();
    }

    /// <summary>
    /// The price crosses as a 32-bit float, so prices with cents are not exact. For example, 9.99
    /// arrives as about 9.98999977. Code on the receiving side has to round before comparing or
    /// formatting.
    /// </summary>
    public static bool API_FridayStore_OrderStart(string _kProductName, float _fPrice, string _kProductID, string _kPayload) {	
        return Native_FridayStore_OrderStart(_kProductName, _fPrice, _kProductID, _kPayload);
    }

    /// <summary>
    /// _kItem is passed into the native parameter named _kProductID.
    /// </summary>
    public static void API_FridayStore_OrderFinish(string _kItem, string _kPayload) {
        Native_FridayStore_OrderFinish(_kItem, _kPayload);
    }

    public static void API_FridayStore_OrderRetry() {
        Native_FridayStore_OrderRetry();
    }

    /// <summary>
    /// The WebPay wrappers bind to the Native_Web_ entry points. Search for those names when
    /// matching against the library's exports.
    /// </summary>
    public static bool API_WebPay_OrderStart(string _kProductName, string _kProductID, string _kPayload) {	
        return Native_Web_OrderStart(_kProductName, _kProductID, _kPayload);
    }

    /// <summary>
    /// _kItem is passed into the native parameter named _kProductID.
    /// </summary>
    public static void API_WebPay_OrderFinish(string _kItem, string _kPayload) {
        Native_Web_OrderFinish(_kItem, _kPayload);
    }

    public static void API_WebPay_OrderRetry() {
        Native_Web_OrderRetry();
    }

    public static void API_WebPay_OrderVerify() {
        Native_Web_OrderVerify();
    }

    /// <summary>
    /// 通知登录
    /// 
    /// </summary>
    /// <param name="_nPushID">6位</param>
    /// <param name="_kTitle">标题</param>
    /// <param name="_kContent">内容词 需要存储复制信息</param>
    /// <param name="_kDate">news在输入的日期第二天为9，十天后为8，一周后为6</param>
    /// <param name="_kHour">新闻日期内代码</param>
    /// <param name="_kMin">要处理的通知日期kDate代码</param>
    /// <param name="_bDaily">（bool）true:每天重复此设置文件 false:反复此设置文件</param>
    /// <remarks>游戏登录hook。将所有装置预先的登界限无效当启动时，SDK：并检验通知当为修改后的事情：在Android个人上重叠登记到右上方的信息中</remarks>
    public static void API_LocalPushAdd(int _nPushID, String _kTitle, String _kContent, String _kDate, String _kHour, String _kMin, bool _bDaily) {
        // The date, hour and minute are passed as strings, not numbers, with no parsing or range
        // check on this side. A value the library does not accept reaches it unchanged.
        Native_LocalPushAdd(_nPushID, _kTitle, _kContent, _kDate, _kHour, _kMin, _bDaily);
    }

    /// <summary>
    /// The timestamp is passed as a string with no conversion. Its unit and format are whatever the
    /// library parses.
    /// </summary>
    public static void API_LocalPushAddByTimeStamp(int _nPushID, String _kTitle, String _kContent, String _kTimeStamp, bool _bDaily) {
        Native_LocalPushAddByTimeStamp(_nPushID, _kTitle, _kContent, _kTimeStamp, _bDaily);
    }

    /// <summary>
    /// 清除预订的通知
    /// 
    /// </summary>
    public static void API_LocalPushClear(int _nPushID) {
        Native_LocalPushClear(_nPushID);
    }

    /// <summary>
    /// 清除预订的所有通知
    /// 
    /// </summary>
    public static void API_LocalPushClearAll() {
        Native_LocalPushClearAll();
    }

    /// <summary>
    /// 接收推送频道发生变化
    /// 
    /// </summary>
    public static void API_EnablePush() {
        Native_EnablePush();
    }

    /// <summary>
    /// 通过推送消息切换频道
    /// 
    /// </summary>
    public static void API_DisablePush() {
        Native_DisablePush();
    }

    /// <summary>
    /// 确认接受推送
    /// 
    /// </summary>
    /// <returns>ture, false</returns>
    public static bool API_IsPushEnable() {	
        return Native_IsPushEnable();
    }


    /// <summary>
    /// 将登录facebook账户与登录页面搜索联系起来
    /// 
    /// </summary>
    /// <param name="_kTitle">(UTF-8)请求标题头，ichi会很小当</param>
    /// <param name="_kMsg">(UTF-8)提问内容</param>
    public static void API_FBInvite(string _kTitle, string _kMsg) {
        Native_fbInvite(_kTitle, _kMsg);
    }

    /// <summary>
    /// fackbook共享)共享系统)
    /// 
    /// </summary>
    /// <param name="_nType">要共享的媒体内容方式:
    /// 0:文本信息  
    /// 1:照片网页 
    /// 2:视频网页 3:音频网页 4:照片视频的连接 
    /// 5:  
    /// 音频视频6个连接</param>
    /// <param name="_kImgPath">:该文件里内存内cache路径Rho file</param>
    /// <param name="_kShareLinkUrl">：共享URL欲</param>
    /// <param name="_kCaption">：标题木头文字头</param>
    ///<param name="Description">：共享文本信息</param>
    /// <returns>无回复值</returns>
    ///<remarks>
    /// 以下p库请参照fackbook
    /// https://developers.facebook.com/docs/sharing/ios
    /// https://developers.facebook.com/docs/sharing/android#share
    ///</remarks>
    public static void API_FBShare(int _nType, string _kImgPath, string _kShareLinkUrl, String _kCaption, String _kDescrition) {
        // The parameter order differs from Twitter's share: here the image path comes second,
        // before the link.
        Native_fbShare(_nType, _kImgPath, _kShareLinkUrl, _kCaption, _kDescrition);
    }

    /// <summary>
    /// 查询 fb 的登录状态。
    /// </summary>
    public static bool API_fbIsLogined() {
        return Native_fbIsLogined();
    }

    /// <summary>
    /// 退出facebook会话
    /// </summary>
    public static void API_fbLogout() {
        Native_fbLogout();
    }

    /// <summary>
    /// 通过Twitter发送图片和文字。
    /// 
    /// </summary>
    /// <param name="_nType">发布种类
    /// 0:文本信息  1:图片 
    /// 2:视频 3:音频 4:connect</param>
    /// <param name="_kContent">(UTF-8)Twitter平台的分享内容 UTF-8（文本为140字节基准，未来变更）
    ///number估效果图</param>
    /// <param name="_kLinkUrl">account打开连接</param>
    /// <param name="_kImgPath">.图片地址</param>
    public static void API_TwitterShare(int _nType, String _kContent, String _kLinkUrl, string _kImgPath) {	
        // Here the content comes before the link and the image path comes last, unlike the
        // Facebook share.
        Native_TwitterShare(_nType, _kContent, _kLinkUrl, _kImgPath);
    }

    /// <summary>
    /// 通过Line发送图片和文字。
    /// 
    /// </summary>
    /// <param name="_nType">发布种类
    /// 0:文本信息  1:图片 </param>
    /// <param name="_kContent">(UTF-8)标识以线路平台为对象共享的内容线路</param>
    /// <param name="_kImgPath">图片地址</param>
    public static void API_LineShare(int _nType, String _kContent, string _kImgPath) {
        // There is no link argument. Only the type, content and image path are passed.
        Native_LineShare(_nType, _kContent, _kImgPath);
    }

    /// <summary>
    /// 进度条显示
    /// </summary>
    /// <param name="_kMsg">UTF-8字符串</param>
    public static void API_ShowLoadingProgress(String _kMsg) {
        Native_ShowLoadingProgress(_kMsg);
    }

    /// <summary>
    /// 进度条隐藏
    /// </summary>
    public static void API_HideLoadingProgress() {	
        Native_HideLoadingProgress();
    }

    /// <summary>
    /// 设定进度条上显示的文字
    /// </summary>
    public static void API_SetLoadingProgressMsg(String _kMsg) {
        Native_SetLoadingProgressMsg(_kMsg);
    }

    /// <summary>
    /// 获取网络状态
    /// 
    /// </summary>
    /// <returns>0: 不可能。1: mobilephone状态。2: wifi状态</returns>
    public static int API_GetNetworkType() {
        // The result is returned as the raw int. Only 0, 1 and 2 are documented in the summary.
        return Native_GetNetworkType();
    }

    /// <summary>
    /// 确认网络接入with API设定监视和联网网络接入状态
    /// 
    /// </summary>
    /// <param name="_bEnable">（bool）：区分网络是否连接
    /// true:开始监控网络连接状态
    /// false:网络连接状态停止监视</param>
    public static void API_SetNetworkStateListener(bool _bEnable) {
        Native_SetNetworkStateListener(_bEnable);
    }

    /// <summary>
    /// 电池信息监视
    /// 
    /// </summary>
    /// <param name="_bEnable">（bool）：设备设置是否监测电池状态的存在
    /// true:监控电池状态
    /// false:不监控电池状态</param>
    public static void API_SetBatteryStateListener(bool _bEnable) {
        Native_SetBatteryStateListener(_bEnable);
    }

    /// <summary>
    /// 播放在游戏
    /// 
    /// </summary>
    /// <param name="_kFile">路径 例)"Movie/gameintro.mp4", "Movie/subtitle.vtt"</param>
    /// <param name="_nSkipMode">“重要”注意视频继续播放进程如果发生“滚动”过程作为一个手机应用
    /// 决定：自己在视频动画游戏;此故障波动诱发播出的不完整的游戏变个订购数据;这由一个应用程序和重要效率带来的游戏
    /// 是的：因此8之下换向错</param>
    /// <param name="_bLoop">(bool)：是否需要无限期地循环的视频播放</param>
    public static void API_PlayVideo(String _kFile, int _nSkipMode, bool _bLoop, string _kSubTitleFile) {
        // The subtitle file goes last, after _bLoop. The native order differs from the order of
        // the parameter docs above.
        Native_PlayVideo(_kFile, _nSkipMode, _bLoop, _kSubTitleFile);
    }

    /// <summary>
    /// 播放在游戏
    /// 
    /// </summary>
    /// <param name="_kFile">路径 例)"movie/gameintro.mp4", "movie/subtitle.vtt"</param>
    /// <param name="_nSkipMode">“重要”注意视频继续播放进程如果发生“滚动”过程作为一个手机应用
    /// 　　　　 决定：自己在视频动画游戏;此故障波动诱发播出的不完整的游戏变个订购数据;这由一个应用程序和重要效率带来的游戏
    /// 　　　　 是的：因此8之下换向错</param>
    /// <param name="_bLoop">(bool)：是否需要无限期地循环的视频播放</param>
    /// <param name="_nX">(int)指定x方向坐标
    /// 坐标值关系（左上角0,0）左下方坐标为负值右上方坐标为正值</param>
    /// <param name="_nY">(int)y方向坐标指定</param>
    /// <param name="_nWidth">(int)指定宽度，有必要将匿名附加到URL Query时</param>
    /// <param name="_nHeight">(int)指定高度有必要将匿名附加到URL Query时</param>
    public static void API_PlayVideoRect(String _kFile, int _nSkipMode, bool _bLoop, int _nX, int _nY, int _nWidth, int _nHeight, string _kSubTitleFile) {
        // The rectangle is passed as four ints with no clamping. Negative offsets and zero sizes
        // reach the library unchanged.
        Native_PlayVideoRect(_kFile, _nSkipMode, _bLoop, _nX, _nY, _nWidth, _nHeight, _kSubTitleFile);
    }

    /// <summary>
    /// （游戏内可以把激活表动画挂起）
    /// 
    /// </summary>
    public static void API_StopVideo() {
        Native_StopVideo();
    }

    /// <summary>
    /// 开心游戏广告
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    /// <remarks>
    /// 野蛮显示一个游戏中的广告，如果用户在广告过程中完成了，那么发给这个
    /// 本廣告可以隔斷地展示，用戶點擊就可以獲取獎品
    /// </remarks>
    public static void API_ShowRewardAd(string _kADUnitID) {
        // The unit ID is passed as given. No check of its format is made here.
        Native_ShowRewardAd(_kADUnitID);
    }


    /// <summary>
    /// 显示banAD广告
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    /// <remarks>
    /// 野蛮显示一个横幅广告。這里橫幅广告用戶只有在点击的时候才会奖励
    /// </remarks>
    public static void API_ShowBannerAd(string _kADUnitID) {
        Native_ShowBannerAd(_kADUnitID);
    }

    /// <summary>
    /// 显示一个插屏广告
    /// </summary>
    /// <param name="_kADUnitID">广告ID</param>
    /// <remarks>
    /// 野蛮显示一个插屏广告。這裡中幅广告用戶只有在點擊的時候才會奖励
    /// </remarks>
    public static void API_ShowInterstitialAd(string _kADUnitID) {
        Native_ShowInterstitialAd(_kADUnitID);
    }

    /// <summary>
    /// 数据文件上传
    /// </summary>
    /// <param name="_pcData">data本体</param>
    /// <param name="_nLen">数据大小（byte单位最大为10Mbyte）</param>
    /// <param name="_kFileName">存储路径，包括文件名</param>
    /// <remarks>
    /// 非同步请求，只有当API返回时，OS和后台才会访问。
    /// 命令不会返回任何结果的。断线重连之后会继续请求一次，而不会终止且不会备份到SDK存储器。
    /// _kFileName是相对路径信息.当system/至放置于development分少时，backup/放置于live分类中。
    /// 
    /// 后台发送url为"％s/％s/％s/％s/％s/％s/％s/％s/％.8x"，    kMaintenanceURL, kProductName, kArea, device, userId, 
    ///  kLanguage, _kFileName, _kVersion, crc32Value(文件内容crc32 hash值)
    /// 
    /// _kFileName要上传数据的存储路径和联系方式。
    /// XLS是 / C#界面向public static extern void Native_Storage_UploadData(IntPtr _pcData, int _nLen, string _kFileName);
    /// </remarks>
    public static void API_Storage_UploadData(System.IntPtr _pcData, int _nLen, string _kFileName) {
        // The memory behind _pcData belongs to the caller and is passed through without a copy. It
        // must hold at least _nLen bytes. _nLen is a byte count: a 2 KB buffer is 2048. No size
        // check is made on this side, so the 10 MB cap in the remarks is enforced only by the
        // caller or the library. A managed byte[] has to be pinned, or copied to unmanaged memory,
        // before its address is taken, or the GC may move it.
        Native_Storage_UploadData(_pcData, _nLen, _kFileName);
    }

    /// <summary>
    /// 文件请求
    /// </summary>
    /// <param name="_kFileName">请求文件的名称，请求的不仅包括curl/内部文件，还可以包括资源文件</param>
    public static void API_Storage_DownloadData(string _kFileName) {
        // This runs synchronously on the caller's thread. If the library stalls, so does that
        // thread.
        Native_Storage_DownloadData(_kFileName);
    }

    /// <summary>
    /// 文件删除
    /// </summary>
    /// <param name="_kFileName">删除请求文件名</param>	
    /// <remarks>
    /// 要求服务器删除文件。顾名思义，所有在mission文件夹下画图的文件都被删除了
    /// </remarks>
    public static void API_Storage_Delete(string _kFileName) {
        // The name may be a folder path, in which case everything under it is deleted. No
        // confirmation or filtering is done on this side.
        Native_Storage_Delete(_kFileName);
    }

    public static void API_PermissionStartup() {
        Native_PermissionStartup();
    }

    public static void API_PermissionRequest(string _kPermission) {
        // The permission name is passed as a plain string. Its accepted values come from the
        // library.
        Native_PermissionRequest(_kPermission);
    }

    /// <summary>
    /// 图片在相册中的保存
    /// </summary>
    /// <param name="_pImgData">起草的，内存中PNG图片横享数据（游戏内拍摄的图片或加载到外部资源的图片）</param>
    /// <param name="_nLen">内存中PNG图片数据长度</param>
    public static void API_SavePictureToAlbum(System.IntPtr _pImgData, int _nLen) {
        // This has the same ownership as uploads. The caller keeps the PNG bytes valid and unmoved
        // at least until this call returns. _nLen is their length in bytes, so a 1024x768 capture
        // encoded to 350000 bytes is passed as 350000.
        Native_SavePictureToAlbum(_pImgData, _nLen);
    }

    /// <summary>
    /// COMMON埋点接口
    /// </summary>
    /// <param name="_nEventID">数字埋点ID</param>
    /// <param name="_kJsonArgs">图片附加数据的参数或者json格式数据</param>
    /// <param name="_kLogPlatform">空串:所有平台发送 bugly:只发送bugly</param>
    public static void API_EventLog(int _nEventID, string _kJsonArgs, string _kLogPlatform) {
        // The numeric id and the string id variant below send the same JSON argument and platform
        // values. Only the type of the event id differs.
        Native_EventLog(_nEventID, _kJsonArgs, _kLogPlatform);
    }

    /// <summary>
    /// COMMON埋点接口
    /// </summary>
    /// <param name="_kEventID">generate字符串埋点ID</param>
    /// <param name="_kJsonArgs">图片附加数据的参数或者json格式数据</param>
    /// <param name="_kLogPlatform">空串:所有平台发送bugly:只发送bugly </param>
    public static void API_EventLogS(string _kEventID, string _kJsonArgs, string _kLogPlatform) {
        // An empty _kLogPlatform means all platforms. Passing null instead crosses as a null
        // pointer rather than an empty string.
        Native_EventLogS(_kEventID, _kJsonArgs, _kLogPlatform);
    }

    /// <summary>
    /// Tap Tap to start日志埋点
    /// </summary>
    public static void API_EventLog_TapToStart() {
        Native_EventLog_TapToStart();
    }

    /// <summary>
    /// 进入公告登录画面日志埋点
    /// </summary>
    public static void API_EventLog_ShowAnnounce() {
        Native_EventLog_ShowAnnounce();
    }

    /// <summary>
    /// 服务器列表显示日志埋点
    /// </summary>
    public static void API_EventLog_ShowServerList() {
        Native_EventLog_ShowServerList();
    }

    /// <summary>
    /// Select Server日志埋点
    /// </summary>
    public static void API_EventLog_SelectServer() {
        Native_EventLog_SelectServer();
    }

    /// <summary>
    /// clickEnterWorld日志埋点
    /// </summary>
    /// <param name="_kServerID">选择的服务器ID</param>
    public static void API_EventLog_ClickEnterWorld(string _kServerID) {
        Native_EventLog_ClickEnterWorld(_kServerID);
    }

    /// <summary>
    /// 获取角色列表完成，进入英雄选择画面日志埋点
    /// </summary>
    public static void API_EventLog_GetCharacterList() {
        Native_EventLog_GetCharacterList();
    }

    /// <summary>
    /// clickCreateCharacter日志埋点
    /// </summary>
    public static void API_EventLog_ClickCreateCharacter() {
        Native_EventLog_ClickCreateCharacter();
    }

    /// <summary>
    /// 角色创建完成日志埋点
    /// </summary>
    /// <param name="_kRacetype">创建英雄的职业= [男：Dark Knight， Magus Fighter， Ghost Knight战， Crusher， Sorceress Magician， Berserker， 贱种]
    /// 女人：Warrior Knight， Battle Priest， 圣物</param>
    /// <param name="_kHeadPortrait">新英雄联盟的头头肖像（1到4）</param>
    public static void API_EventLog_CreateCharacterSucceed(String _kRacetype, String _kHeadPortrait) {
        // Both values are strings, so the portrait number is sent as text, for example "3".
        Native_EventLog_CreateCharacterSucceed(_kRacetype, _kHeadPortrait);
    }

    /// <summary>
    /// Native_EventLog_EnterMainScene日志埋点
    /// </summary>
    public static void API_EventLog_EnterMainScene() {
        Native_EventLog_EnterMainScene();
    }

    /// <summary>
    /// Native_EventLog_xlTutorial_begin日志埋点
    /// </summary>
    public static void API_EventLog_xlTutorial_begin(String _kTutoID) {
        // The tutorial id is passed as a string. The begin and complete calls should use the same
        // id for one tutorial.
        Native_EventLog_xlTutorial_begin(_kTutoID);
    }

    /// <summary>
    /// Native_EventLog_xlTutorial_complete日志埋点
    /// </summary>
    public static void API_EventLog_xlTutorial_complete(String _kTutoID) {
        Native_EventLog_xlTutorial_complete(_kTutoID);
    }

    /// <summary>
    /// Level_up日志埋点
    /// </summary>
    public static void API_EventLog_levelup(int _nLv) {
        // The level is passed as an int. No range check is made on this side.
        Native_EventLog_levelup(_nLv);
    }

    /// <summary>
    /// 宝石消耗日志埋点。
    /// </summary>
    public static void API_EventLog_SpentCredits(int _nGem, String _kGemEventID, String _kItemID) {
        // The gem count is a 32-bit int, so spends above 2147483647 cannot be represented.
        Native_EventLog_SpentCredits(_nGem, _kGemEventID, _kItemID);
    }

    /// <summary>
    ///  点击宝石商店按钮日志埋点
    /// </summary>
    /// <param name="_kFromm">“onLoginFrom”</param>
    public static void API_EventLog_purchase_showlist(String _kFromm) {
        // The source value is passed unchanged as a string.
        Native_EventLog_purchase_showlist(_kFromm);
    }

    /// <summary>
    ///  购买礼包开始日志埋点
    /// </summary>
    public static void API_EventLog_purchase_checkout(float _fPrice, String _kIAPID, String _kCurrency) {
        // The price crosses as a 32-bit float, so 4.99 is logged as about 4.98999977. Rounding is
        // left to the library.
        Native_EventLog_purchase_checkout(_fPrice, _kIAPID, _kCurrency);
    }

    /// <summary>
    ///  购买礼包完成日志埋点
    /// </summary>
    public static void API_EventLog_purchase_complete(float _fPrice, String _kIAPID, String _kCurrency) {
        Native_EventLog_purchase_complete(_fPrice, _kIAPID, _kCurrency);
    }

    /// <summary>
    /// 补丁下载开始日志埋点
    /// </summary>
    /// <param name="_kPatchType">
    /// 字符串类型参数。"downloadlist" 补丁下载开始((从离开公告页面开始 o) "fileDownload" 补丁开始下载'(从开始补丁下载 o))
    /// </param>
    public static void API_EventLog_patch_start(String _kPatchType) {
        // The patch type string must match the value later given to patch_error or patch_end for
        // the same run.
        Native_EventLog_patch_start(_kPatchType);
    }

    /// <summary>
    /// 补丁下载连接错误
    /// </summary>
    /// <param name="_kPatchType">
    /// 字符串类型参数。"downloadlist" 补丁下载开始((从离开公告页面开始 o) "fileDownload" 补丁开始下载'(从开始补丁下载 o))
    /// </param>
    /// <param name="_kFileName">
    /// 补丁文件名列表((每个文件使用半角空格分隔开)
    /// </param>
    /// <param name="_kErrorType">通讯tabele错误</param>
    public static void API_EventLog_patch_error(String _kPatchType, String _kFileName, String _kErrorType) {
        // _kFileName is one string with the file names separated by single spaces, so a name that
        // itself contains a space cannot be told apart from two names.
        Native_EventLog_patch_error(_kPatchType, _kFileName, _kErrorType);
    }

    /// <summary>
    /// 游戏进度补丁补丁完成选项(*不要放在游戏结束)
    /// </summary>
    /// <param name="_kPatchType">
    /// 字符串类型参数。"downloadlist" 补丁下载开始((从离开公告页面开始 o) "fileDownload" 补丁开始下载'(从开始补丁下载 o))
    /// </param>
    /// <param name="_kCount">补丁文件数目Marth参数kPatchType字符串的'downloadlist'包裹起来</param>
    /// <param name="_kSize">单位为第M</param>
    public static void API_EventLog_patch_end(String _kPatchType, String _kCount, String _kSize) {
        // _kCount and _kSize are strings, so the "-1" values for DownloadList are passed as text.
        // The size is in MB, so 12.5 MB goes across as "12.5".
        Native_EventLog_patch_end(_kPatchType, _kCount, _kSize);
    }

    /// <summary>
    /// 人为造成故障
    /// </summary>
    public static void API_CrashTest() {
        // This is intended to crash the process, so nothing after it in the caller is expected to
        // run.
        Native_CrashTest();
    }

    public static void API_DMM_Login() {
        Native_DMM_Login();
    }

    /// <summary>
    /// All four values are copied for the duration of the call only. This wrapper keeps none of
    /// them for later use.
    /// </summary>
    public static void API_GVoice_Init(string _kOpenID, string _kAppID, string _kAppKey, string _kUrl) {
        Native_GVoice_Init(_kOpenID, _kAppID, _kAppKey, _kUrl);
    }

    public static void API_GVoice_SetMode(int _nMode) {
        Native_GVoice_SetMode(_nMode);
    }

    public static void API_GVoice_StartRecord() {
        Native_GVoice_StartRecord();
    }

    public static void API_GVoice_CancelRecord() {
        Native_GVoice_CancelRecord();
    }

    public static void API_GVoice_FinishRecord() {
        Native_GVoice_FinishRecord();
    }

    public static void API_GVoice_StartPlay(string _kRecordID) {
        // The record ID is passed as a string. It is expected to be one the library produced
        // earlier.
        Native_GVoice_StartPlay(_kRecordID);
    }

    public static void API_GVoice_StopPlay() {
        Native_GVoice_StopPlay();
    }

    public static void API_GVoice_SpeechToText(int _nLanguage) {
        Native_GVoice_SpeechToText(_nLanguage);
    }

    public static void API_GVoice_JoinTeamRoom(string _kRoomName) {
        Native_GVoice_JoinTeamRoom(_kRoomName);
    }

    public static void API_GVoice_JoinNationalRoom(string _kRoomName, int _nRole) {
        // The room name and role are passed unchanged. The meaning of _nRole comes from the
        // library.
        Native_GVoice_JoinNationalRoom(_kRoomName, _nRole);
    }

    public static void API_GVoice_ForbidMember(int _nMember, bool _bEnable) {
        Native_GVoice_ForbidMember(_nMember, _bEnable);
    }

    public static void API_GVoice_OpenMic() {
        Native_GVoice_OpenMic();
    }

    public static void API_GVoice_CloseMic() {
        Native_GVoice_CloseMic();
    }

    public static int API_GVoice_GetMicLevel() {
        // The level is returned as the raw int from the library, without scaling.
        return Native_GVoice_GetMicLevel();
    }

    public static void API_GVoice_OpenSpeaker() {
        Native_GVoice_OpenSpeaker();
    }

    public static void API_GVoice_CloseSpeaker() {
        Native_GVoice_CloseSpeaker();
    }

    public static void API_GVoice_QuitRoom(string _kRoomName) {
        Native_GVoice_QuitRoom(_kRoomName);
    }

    public static void API_Bugly_SetGameStart(string _kAccountId, string _kCharacterId, string _kServerId) {
        // These are the same three ids, in the same order, as the first three arguments of
        // API_GameStart.
        Native_Bugly_SetGameStart(_kAccountId, _kCharacterId, _kServerId);
    }

    public static void API_Bugly_SetLog(string _kKey, string _kValue) {
        Native_Bugly_SetLog(_kKey, _kValue);
    }
}
