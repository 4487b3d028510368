/* Plain stand-in of the publisher's SDK library XLSDKWinLibR (dradetec XLSDK: sign-in, billing, ads), built as libXLSDKWinLibR.so.
   Exports what the game imports (Assets/Script/XLSDKCall.cs, tool/XLMDK_CSharp/XLSDKCallBackBase.cs), with the same C
   signatures (C# string = const char*, C# bool = 4-byte int, callbacks = cdecl function pointers of the delegates).
   - It keeps the callbacks it is given and calls them synchronously on the calling thread (the C# receiver queues them
     and VendorDradeTec.update() hands them to Lua).
   - Sign-in: nobody is signed in; a login attempt reports failure (login callback with empty id and token), unless a
     test called XLSDK_Test_SetLoggedInUser(uid, token) (the one export of this file that the real SDK lacks).
   - Billing: every purchase (IAP, FridayStore, web pay) is answered as NOT paid (purchase-fail callback); an order
     finish has nothing to consume (consume-fail callback); no order is pending for a retry.
   - Ads report failure (other-events callback); cloud storage and voice report failure through their callbacks.
   - Getters answer "nothing" (empty string, 0); event logs, pushes, shares and views are accepted and ignored, except
     the notice pages (FirstView*), which are not shown and so report closed at once. */
#include <stdio.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define CALL(cb, ...) do { if (cb) cb(__VA_ARGS__); } while (0)

typedef void (*CB0)(void);
typedef void (*CBs)(const char *);
typedef void (*CBss)(const char *, const char *);
typedef void (*CBsssi)(const char *, const char *, const char *, int);
typedef void (*CBsi)(const char *, int);
typedef void (*CBii)(int, int);
typedef void (*CBif)(int, float);
typedef void (*CBiipi)(int, int, const void *, int);
typedef void (*CBsis)(const char *, int, const char *);

static CBss s_login, s_iapSuccess, s_ageViewQuota, s_otherEvents;
static CBsssi s_iapSuccessIOS;
static CBs s_iapFail, s_consumeSuccess, s_consumeFail, s_fbInvite;
static CB0 s_pause, s_resume, s_fbLogined, s_fbLogout, s_floatBallHide, s_agreeViewOK;
static CBsi s_firstViewFinish;
static CBii s_networkState;
static CBif s_batteryState;
static CBiipi s_storageCloud;
static CBsis s_gvoiceEvents;

/* callback registration (XLSDKCallBackBase.SetNativeCallBack) */
EXPORT void Native_SetLoginDataCB(CBss fp) { s_login = fp; }
EXPORT void Native_SetFBInviteDataCB(CBs fp) { s_fbInvite = fp; }
EXPORT void Native_SetIAPPurchaseSuccessCB(CBss fp) { s_iapSuccess = fp; }
EXPORT void Native_SetIAPPurchaseSuccessCBiOS(CBsssi fp) { s_iapSuccessIOS = fp; }
EXPORT void Native_SetIAPPurchaseFailCB(CBs fp) { s_iapFail = fp; }
EXPORT void Native_SetIAPConsumeSuccessCB(CBs fp) { s_consumeSuccess = fp; }
EXPORT void Native_SetIAPConsumeFailCB(CBs fp) { s_consumeFail = fp; }
EXPORT void Native_SetNotifyPauseCB(CB0 fp) { s_pause = fp; }
EXPORT void Native_SetNotifyResumeCB(CB0 fp) { s_resume = fp; }
EXPORT void Native_SetGetFBLoginedCB(CB0 fp) { s_fbLogined = fp; }
EXPORT void Native_SetGetFBLogoutCB(CB0 fp) { s_fbLogout = fp; }
EXPORT void Native_SetFirstViewFinishCB(CBsi fp) { s_firstViewFinish = fp; }
EXPORT void Native_SetFloatBallHideCB(CB0 fp) { s_floatBallHide = fp; }
EXPORT void Native_SetAgreeViewOKCB(CB0 fp) { s_agreeViewOK = fp; }
EXPORT void Native_SetAgeViewQuotaCB(CBss fp) { s_ageViewQuota = fp; }
EXPORT void Native_SetNetworkStateCB(CBii fp) { s_networkState = fp; }
EXPORT void Native_SetBatteryStateCB(CBif fp) { s_batteryState = fp; }
EXPORT void Native_SetOtherEventsCB(CBss fp) { s_otherEvents = fp; }
EXPORT void Native_SetStorageCloudCB(CBiipi fp) { s_storageCloud = fp; }
EXPORT void Native_SetGVoiceEventsCB(CBsis fp) { s_gvoiceEvents = fp; }

/* state */
static char s_uid[128], s_token[512]; /* the user a test signed in; "" = nobody */
static int s_loggedIn, s_pushEnabled;
static char s_msg[512];

static const char *str(const char *s) { return s ? s : ""; }

/* test-only: after this call a login succeeds with this user (NULL or "" uid: nobody again) */
EXPORT void XLSDK_Test_SetLoggedInUser(const char *uid, const char *token) {
    snprintf(s_uid, sizeof s_uid, "%s", str(uid));
    snprintf(s_token, sizeof s_token, "%s", str(token));
    if (!s_uid[0]) s_loggedIn = 0;
}

static void login(void) {
    s_loggedIn = s_uid[0] != 0;
    if (s_loggedIn) CALL(s_login, s_uid, s_token);
    else CALL(s_login, "", ""); /* cancelled: nobody signed in */
}

static int notPaid(const char *kind, const char *item, const char *payload) {
    snprintf(s_msg, sizeof s_msg, "%s not paid: item=%s payload=%s", kind, str(item), str(payload));
    CALL(s_iapFail, s_msg);
    return 1; /* handled (answered at once), not "another order in progress" */
}

static void noConsume(const char *item, const char *payload) {
    snprintf(s_msg, sizeof s_msg, "nothing to consume: item=%s payload=%s", str(item), str(payload));
    CALL(s_consumeFail, s_msg);
}

static void adFailed(const char *event, const char *unit) {
    if (!unit || !unit[0]) return; /* "" hides the ad: nothing shown */
    snprintf(s_msg, sizeof s_msg, "{\"result\":\"fail\",\"unit\":\"%s\",\"msg\":\"no ad available\"}", unit);
    CALL(s_otherEvents, event, s_msg);
}

static void voiceFailed(const char *event) { CALL(s_gvoiceEvents, event, -1, "voice service not available"); } /* 0 = success */

/* life cycle, language, device */
EXPORT void Native_Init(void) {}
EXPORT void Native_Destroy(void) { s_loggedIn = 0; } /* the callbacks stay registered */
EXPORT int Native_Steam_Init(void) { return 0; }
EXPORT void Native_Steam_Poll(void) {}
EXPORT const char *Native_Steam_GetSteamID(void) { return ""; }
EXPORT const char *Native_Steam_GetAppID(void) { return ""; }
EXPORT void Native_Steam_GetAuthSessionTicket(void) {}
EXPORT void Native_SetLanguage(const char *lang) {}
EXPORT const char *Native_GetDeviceLang(int mode) { return ""; }
EXPORT void Native_LanguageTranslate(const char *text, const char *lang) {} /* no translation service */
EXPORT const char *Native_GetDeviceID(void) { return ""; }
EXPORT const char *Native_GetChannel(void) { return ""; }
EXPORT void Native_SetSubmittal(int value) {}
EXPORT void Native_CrashTest(void) {} /* no crash reporter: nothing is raised */
EXPORT void Native_Bugly_SetGameStart(const char *account, const char *character, const char *server) {}
EXPORT void Native_Bugly_SetLog(const char *key, const char *value) {}

/* sign-in */
EXPORT void Native_GameStart(const char *account, const char *character, const char *server, const char *name, const char *others) {}
EXPORT void Native_Login(void) { login(); }
EXPORT void Native_AutoLogin(int mode) { login(); }
EXPORT void Native_DMM_Login(void) { login(); }
EXPORT void Native_Logout(void) { s_loggedIn = 0; }
EXPORT int Native_GetLoginState(void) { return s_loggedIn; }

/* views: nothing is shown; a notice page closes at once, a view that asks the player (agreement, age) gets no answer */
EXPORT void Native_FirstView(void) { CALL(s_firstViewFinish, "", 0); }
EXPORT void Native_FirstViewPatched(void) { CALL(s_firstViewFinish, "", 0); }
EXPORT void Native_FirstViewLogined(void) { CALL(s_firstViewFinish, "", 0); }
EXPORT void Native_PayRuleView(void) {}
EXPORT void Native_ShowAgreeView(void) {}
EXPORT void Native_ShowAgeView(const char *paychannel, const char *product, const char *level, const char *payload) {}
EXPORT void Native_ShowFloatingBall(int value, int pos) {}
EXPORT int Native_IsFloatingBallShow(void) { return 0; } /* never shown */
EXPORT void Native_ShowAIHelp(void) {}
EXPORT void Native_OpenWebView(const char *url) {}
EXPORT void Native_OpenWebViewTarget(const char *target, const char *query) {}
EXPORT void Native_OpenStoreComment(int inApp) {}
EXPORT void Native_ShowLoadingProgress(const char *msg) {}
EXPORT void Native_HideLoadingProgress(void) {}
EXPORT void Native_SetLoadingProgressMsg(const char *msg) {}
EXPORT void Native_PlayVideo(const char *file, int skipMode, int loop, const char *subtitle) {}
EXPORT void Native_PlayVideoRect(const char *file, int skipMode, int loop, int x, int y, int w, int h, const char *subtitle) {}
EXPORT void Native_StopVideo(void) {}

/* billing */
EXPORT const char *Native_IAP_GetStoreList(void) { return ""; }
EXPORT int Native_IAP_OrderStart(const char *item, const char *payload, int subsType) { return notPaid("IAP", item, payload); }
EXPORT void Native_IAP_OrderFinish(const char *item, const char *payload) { noConsume(item, payload); }
EXPORT void Native_IAP_OrderRetry(void) {}
EXPORT int Native_FridayStore_OrderStart(const char *name, float price, const char *product, const char *payload) { return notPaid("FridayStore", product, payload); }
EXPORT void Native_FridayStore_OrderFinish(const char *product, const char *payload) { noConsume(product, payload); }
EXPORT void Native_FridayStore_OrderRetry(void) {}
EXPORT int Native_Web_OrderStart(const char *name, const char *product, const char *payload) { return notPaid("Web", product, payload); }
EXPORT void Native_Web_OrderFinish(const char *product, const char *payload) { noConsume(product, payload); }
EXPORT void Native_Web_OrderRetry(void) {}
EXPORT void Native_Web_OrderVerify(void) {}

/* ads */
EXPORT void Native_ShowRewardAd(const char *unit) { adFailed("RewardAd", unit); }
EXPORT void Native_ShowBannerAd(const char *unit) { adFailed("BannerAd", unit); }
EXPORT void Native_ShowInterstitialAd(const char *unit) { adFailed("InterstitialAd", unit); }

/* local push: the receive switch is kept, nothing is ever delivered */
EXPORT void Native_LocalPushAdd(int id, const char *title, const char *content, const char *date, const char *hour, const char *min, int daily) {}
EXPORT void Native_LocalPushAddByTimeStamp(int id, const char *title, const char *content, const char *stamp, int daily) {}
EXPORT void Native_LocalPushClear(int id) {}
EXPORT void Native_LocalPushClearAll(void) {}
EXPORT void Native_EnablePush(void) { s_pushEnabled = 1; }
EXPORT void Native_DisablePush(void) { s_pushEnabled = 0; }
EXPORT int Native_IsPushEnable(void) { return s_pushEnabled; }

/* social: no Facebook session, nobody invited, nothing shared */
EXPORT void Native_fbInvite(const char *title, const char *msg) { CALL(s_fbInvite, ""); }
EXPORT void Native_fbShare(int type, const char *img, const char *url, const char *caption, const char *text) {}
EXPORT int Native_fbIsLogined(void) { return 0; }
EXPORT void Native_fbLogout(void) { CALL(s_fbLogout); }
EXPORT void Native_TwitterShare(int type, const char *content, const char *url, const char *img) {}
EXPORT void Native_LineShare(int type, const char *content, const char *img) {}

/* device state: no network or battery known to the SDK, no listener fires */
EXPORT int Native_GetNetworkType(void) { return 0; }
EXPORT void Native_SetNetworkStateListener(int enable) {}
EXPORT void Native_SetBatteryStateListener(int enable) {}
EXPORT void Native_PermissionStartup(void) {}
EXPORT void Native_PermissionRequest(const char *permission) {}
EXPORT void Native_SavePictureToAlbum(const void *img, int len) {}

/* cloud storage (modes as the SDK example reads them: 1 upload, 2 download, 3 delete; success 0 = failed) */
EXPORT void Native_Storage_UploadData(const void *data, int len, const char *file) { CALL(s_storageCloud, 1, 0, NULL, 0); }
EXPORT void Native_Storage_DownloadData(const char *file) { CALL(s_storageCloud, 2, 0, NULL, 0); }
EXPORT void Native_Storage_Delete(const char *file) { CALL(s_storageCloud, 3, 0, NULL, 0); }

/* event logs: accepted and ignored */
EXPORT void Native_EventLog(int id, const char *json, const char *platform) {}
EXPORT void Native_EventLogS(const char *id, const char *json, const char *platform) {}
EXPORT void Native_EventLog_TapToStart(void) {}
EXPORT void Native_EventLog_ShowAnnounce(void) {}
EXPORT void Native_EventLog_ShowServerList(void) {}
EXPORT void Native_EventLog_SelectServer(void) {}
EXPORT void Native_EventLog_ClickEnterWorld(const char *server) {}
EXPORT void Native_EventLog_GetCharacterList(void) {}
EXPORT void Native_EventLog_ClickCreateCharacter(void) {}
EXPORT void Native_EventLog_CreateCharacterSucceed(const char *race, const char *portrait) {}
EXPORT void Native_EventLog_EnterMainScene(void) {}
EXPORT void Native_EventLog_xlTutorial_begin(const char *tuto) {}
EXPORT void Native_EventLog_xlTutorial_complete(const char *tuto) {}
EXPORT void Native_EventLog_levelup(int lv) {}
EXPORT void Native_EventLog_SpentCredits(int gem, const char *event, const char *item) {}
EXPORT void Native_EventLog_purchase_showlist(const char *from) {}
EXPORT void Native_EventLog_purchase_checkout(float price, const char *iap, const char *currency) {}
EXPORT void Native_EventLog_purchase_complete(float price, const char *iap, const char *currency) {}
EXPORT void Native_EventLog_patch_start(const char *type) {}
EXPORT void Native_EventLog_patch_error(const char *type, const char *file, const char *error) {}
EXPORT void Native_EventLog_patch_end(const char *type, const char *count, const char *size) {}

/* voice (event ids as the SDK example reads them): every request fails */
EXPORT void Native_GVoice_Init(const char *openId, const char *appId, const char *appKey, const char *url) { voiceFailed("Init"); }
EXPORT void Native_GVoice_SetMode(int mode) { voiceFailed("SetMode"); }
EXPORT void Native_GVoice_StartRecord(void) { voiceFailed("StartRecord"); }
EXPORT void Native_GVoice_CancelRecord(void) {}
EXPORT void Native_GVoice_FinishRecord(void) { voiceFailed("FinishRecord"); }
EXPORT void Native_GVoice_StartPlay(const char *record) { voiceFailed("StartPlay"); }
EXPORT void Native_GVoice_StopPlay(void) {}
EXPORT void Native_GVoice_SpeechToText(int language) { voiceFailed("SpeechToText"); }
EXPORT void Native_GVoice_JoinTeamRoom(const char *room) { voiceFailed("JoinTeamRoom"); }
EXPORT void Native_GVoice_JoinNationalRoom(const char *room, int role) { voiceFailed("JoinNationalRoom"); }
EXPORT void Native_GVoice_ForbidMember(int member, int enable) {}
EXPORT void Native_GVoice_OpenMic(void) {}
EXPORT void Native_GVoice_CloseMic(void) {}
EXPORT int Native_GVoice_GetMicLevel(void) { return 0; }
EXPORT void Native_GVoice_OpenSpeaker(void) {}
EXPORT void Native_GVoice_CloseSpeaker(void) {}
EXPORT void Native_GVoice_QuitRoom(const char *room) {}
