/*
 * Bridges callbacks from the native library XLSDKWinLibR into overridable C# methods. Constructing
 * an instance calls SetNativeCallBack. That method wraps each static trampoline in a Cdecl
 * delegate, stores the delegate in a static field, hands it to the matching Native_Set…CB import,
 * and then points the static Action fields at this instance's abstract overrides. When native code
 * fires a callback, the trampoline checks its Action and forwards the raw arguments unchanged,
 * leaving any decoding to the subclass. Because all of this state is static, the most recently
 * constructed instance receives every callback.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using AOT;

public abstract class XLSDKCallBackBase : ScriptableObject
{
    /// <summary>
    /// Library name used by every DllImport below. The runtime resolves it on the first native
    /// call, so a missing library shows up as a DllNotFoundException thrown from the constructor.
    /// </summary>
    private const string XLSDKLIB = "XLSDKWinLibR";
    private static string TAG = "XLSDKCallBackBase: ";
	/// <summary>
	/// Static forwarding targets, one per callback kind. SetNativeCallBack binds each one to an
	/// instance override, which also keeps that instance reachable while the field holds it. Until
	/// they are set, the trampolines drop incoming calls.
	/// </summary>
	private static Action<IntPtr, IntPtr>		m_kCGetLoginDataAction = null;
    private static Action                       m_kCNotifyPauseAction = null;
    private static Action		                m_kCNotifyResumeAction = null;
    private static Action<IntPtr>				m_kCGetFBInviteDataAction = null;
    private static Action		                m_kCGetFBLoginedAction = null;
    private static Action		                m_kCGetFBLogoutAction = null;
    private static Action<IntPtr, IntPtr>       m_kCIAPPurchaseSuccessAction = null;
    private static Action<IntPtr, IntPtr, IntPtr, int> m_kCIAPPurchaseSuccessIOSAction = null;
    private static Action<IntPtr>               m_kCIAPPurchaseFailAction = null;
    private static Action<IntPtr>               m_kCIAPConsumeSuccessAction = null;
    private static Action<IntPtr>               m_kCIAPConsumeFailAction = null;
    private static Action<IntPtr, int>          m_kCFirstViewFinishAction = null;
    private static Action		                m_kCFloatBallHideAction = null;
    private static Action		                m_kCAgreeViewOKAction = null;
    private static Action<IntPtr, IntPtr>		m_kCAgeViewQuotaAction = null;
    private static Action<int, int>             m_kCNetworkStateAction = null;
    private static Action<int, float>           m_kCBatteryStateAction = null;
    private static Action<IntPtr, IntPtr>       m_kCOtherEventsAction = null;
    private static Action<int, int, IntPtr, int> m_kCStorageCloudAction = null;
    private static Action<IntPtr, int, IntPtr>  m_kCGVoiceEventsAction = null;
    // 交给原生代码的回调委托须保持引用，否则会被GC回收
    private static CIAPPurchaseSuccess m_kCIAPPurchaseSuccessCB = null;
    /// <summary>
    /// Each registration has its own field, so replacing one delegate never leaves another without
    /// a reference.
    /// </summary>
    private static CIAPPurchaseSuccessIOS m_kCIAPPurchaseSuccessCBiOS = null;
    private static CIAPPurchaseFail m_kCIAPPurchaseFailCB = null;
    private static CIAPConsumeSuccess m_kCIAPConsumeSuccessCB = null;
    private static CIAPConsumeFail m_kCIAPConsumeFailCB = null;
    private static CGetLoginData m_kCGetLoginDataCB = null;
    private static CGetFBInviteData m_kCGetFBInviteDataCB = null;
    private static CGetFBLogined m_kCGetFBLoginedCB = null;
    private static CGetFBLogout m_kCGetFBLogoutCB = null;
    private static CNotifyPause m_kCNotifyPauseCB = null;
    private static CNotifyResume m_kCNotifyResumeCB = null;
    private static CFirstViewFinish m_kCFirstViewFinishCB = null;
    private static CFloatBallHide m_kCFloatBallHideCB = null;
    private static CAgreeViewOK m_kCAgreeViewOKCB = null;
    private static CAgeViewQuota m_kCAgeViewQuotaCB = null;
    private static CNetworkState m_kCNetworkStateCB = null;
    private static CBatteryState m_kCBatteryStateCB = null;
    private static COtherEvents m_kCOtherEventsCB = null;
    private static CStorageCloud m_kCStorageCloudCB = null;
    private static CGVoiceEvents m_kCGVoiceEventsCB = null;
    /// <summary>
    /// Each import hands one function pointer to the native library. The marshaller builds that
    /// pointer from the delegate, and it is usable only while the delegate stays referenced by the
    /// static fields above.
    /// </summary>
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetLoginDataCB")]
	private static extern void Native_SetLoginDataCB(CGetLoginData _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetFBInviteDataCB")]
	private static extern void Native_SetFBInviteDataCB(CGetFBInviteData _fp);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetIAPPurchaseSuccessCB")]
    private static extern void Native_SetIAPPurchaseSuccessCB(CIAPPurchaseSuccess _fp);


    [DllImport(XLSDKLIB, EntryPoint = "Native_SetIAPPurchaseSuccessCBiOS")]
    private static extern void Native_SetIAPPurchaseSuccessCBiOS(CIAPPurchaseSuccessIOS _fp);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetIAPPurchaseFailCB")]
    private static extern void Native_SetIAPPurchaseFailCB(CIAPPurchaseFail _fp);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetIAPConsumeSuccessCB")]
    private static extern void Native_SetIAPConsumeSuccessCB(CIAPConsumeSuccess _fp);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetIAPConsumeFailCB")]
    private static extern void Native_SetIAPConsumeFailCB(CIAPConsumeFail _fp);

    [DllImport(XLSDKLIB, EntryPoint = "Native_SetNotifyPauseCB")]
	private static extern void Native_SetNotifyPauseCB(CNotifyPause _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetNotifyResumeCB")]
	private static extern void Native_SetNotifyResumeCB(CNotifyResume _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetGetFBLoginedCB")]
	private static extern void Native_SetGetFBLoginedCB(CGetFBLogined _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetGetFBLogoutCB")]
	private static extern void Native_SetGetFBLogoutCB(CGetFBLogout _fp);

	[DllImport(XLSDKLIB, EntryPoint = "Native_SetFirstViewFinishCB")]
	private static extern void Native_SetFirstViewFinishCB(CFirstViewFinish _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetFloatBallHideCB")]
	private static extern void Native_SetFloatBallHideCB(CFloatBallHide _fp);
	[DllImport(XLSDKLIB, EntryPoint = "Native_SetAgreeViewOKCB")]
	private static extern void Native_SetAgreeViewOKCB(CAgreeViewOK _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetAgeViewQuotaCB")]
    private static extern void Native_SetAgeViewQuotaCB(CAgeViewQuota _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetNetworkStateCB")]
    private static extern void Native_SetNetworkStateCB(CNetworkState _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetBatteryStateCB")]
    private static extern void Native_SetBatteryStateCB(CBatteryState _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetOtherEventsCB")]
    private static extern void Native_SetOtherEventsCB(COtherEvents _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetStorageCloudCB")]
    private static extern void Native_SetStorageCloudCB(CStorageCloud _fp);
    [DllImport(XLSDKLIB, EntryPoint = "Native_SetGVoiceEventsCB")]
    private static extern void Native_SetGVoiceEventsCB(CGVoiceEvents _fp);

    /// <summary>
    /// Subclass hooks, one per callback. Pointer arguments arrive raw, so each override decides
    /// whether and how to decode them. An override runs on whichever thread the native side calls
    /// from.
    /// </summary>
    public abstract void CSGetLoginData(IntPtr _kLoginID, IntPtr _kLoginToken);
    public abstract void CSIAPPurchaseSuccess(IntPtr _kReceipt, IntPtr _kPayload);
    public abstract void CSIAPPurchaseSuccessiOS(IntPtr _kReceipt, IntPtr _kPayload, IntPtr _kTransID, int _nReceiptLen);
    public abstract void CSIAPPurchaseFail(IntPtr _kMsg);
    public abstract void CSIAPConsumeSuccess(IntPtr _kPayload);
    public abstract void CSIAPConsumeFail(IntPtr _kMsg);    
    public abstract void CSNotifyPause();    
    public abstract void CSNotifyResume();
    public abstract void CSGetFBLogined();
    public abstract void CSGetFBLogout();
    public abstract void CSGetFBInviteData(IntPtr _kFBIDList);
    public abstract void CSFirstViewFinish(IntPtr _kGroup, int _nCloseCmd);
    public abstract void CSFloatBallHideCB();
    public abstract void CSAgreeViewOK();
    public abstract void CSAgeViewQuota(IntPtr _kQuota, IntPtr _kOrderKey);
    public abstract void CSNetworkState(int _nType, int _nSignal);
    public abstract void CSBatteryState(int _nState, float _fLevel);
    public abstract void CSOtherEvents(IntPtr _kEventID, IntPtr _kEventData);
    public abstract void CSStorageCloud(int _nMode, int _nSuccess, IntPtr _kData, int _nSize);
    public abstract void CSGVoiceEvents(IntPtr _kEventID, int _nSuccess, IntPtr _kEventData);

    /// <summary>
    /// Cdecl signatures for the function pointers. The native side must call them with exactly
    /// these parameter types and this order, because nothing checks the match across the boundary.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CGetLoginData(IntPtr _kLoginID, IntPtr _kLoginToken);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CIAPPurchaseSuccess(IntPtr _kReceipt,IntPtr _kPayload);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CIAPPurchaseSuccessIOS(IntPtr _kReceipt, IntPtr _kPayload, IntPtr _kTransID, int _nReceiptLen);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CIAPPurchaseFail(IntPtr _kMsg);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CIAPConsumeSuccess(IntPtr _kPayload);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CIAPConsumeFail(IntPtr _kMsg);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CGetFBInviteData(IntPtr _kFBIDList);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CGetFBLogined();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CGetFBLogout();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CNotifyPause();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CNotifyResume();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CFirstViewFinish(IntPtr _kGroup, int _nCloseCmd);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CFloatBallHide();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CAgreeViewOK();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CAgeViewQuota(IntPtr _kQuota, IntPtr _kOrderKey);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CNetworkState(int _nType, int _nSignal);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CBatteryState(int _nState, float _fLevel);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void COtherEvents(IntPtr _kEventID, IntPtr _kEventData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CStorageCloud(int _nMode, int _nSuccess, IntPtr _kData, int _nSize);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CNativeCrash(IntPtr _kDumpPath);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CGVoiceEvents(IntPtr _kEventID, int _nSuccess, IntPtr _kEventData);

    //Set call back
    //C# --> Uncontrol code Call Back


    [MonoPInvokeCallback(typeof(CGetLoginData))]//IOS
    static void CGetLoginDataCB(IntPtr _kLoginID, IntPtr _kLoginToken)
	{
        // Trampolines are static methods marked MonoPInvokeCallback because AOT platforms such as
        // iOS can call back only into such methods. Each one forwards its arguments to the
        // matching Action and silently ignores the call while that Action is null.
        if(m_kCGetLoginDataAction != null)
        {
            m_kCGetLoginDataAction(_kLoginID, _kLoginToken);
        }
	}
    /// <summary>
    /// Purchase success has two entry points: this two-pointer form, and the iOS form below, which
    /// adds a transaction ID pointer and a receipt length. Native code chooses which one to call,
    /// and each routes to its own override.
    /// </summary>
    [MonoPInvokeCallback(typeof(CIAPPurchaseSuccess))]
    static void CIAPPurchaseSuccessCB(IntPtr _kReceipt, IntPtr _kPayload)
    {
        if (m_kCIAPPurchaseSuccessAction != null)
        {
            m_kCIAPPurchaseSuccessAction(_kReceipt, _kPayload);
        }
    }
    [MonoPInvokeCallback(typeof(CIAPPurchaseSuccessIOS))]
    static void CIAPPurchaseSuccessCBiOS(IntPtr _kReceipt, IntPtr _kPayload, IntPtr _kTransID, int _nReceiptLen)
    {
        if (m_kCIAPPurchaseSuccessIOSAction != null)
        {
            m_kCIAPPurchaseSuccessIOSAction(_kReceipt, _kPayload, _kTransID, _nReceiptLen);
        }
    }
    [MonoPInvokeCallback(typeof(CIAPPurchaseFail))]
    static void CIAPPurchaseFailCB(IntPtr _kMsg)
    {
        if (m_kCIAPPurchaseFailAction != null)
        {
            m_kCIAPPurchaseFailAction(_kMsg);
        }
    }
    [MonoPInvokeCallback(typeof(CIAPConsumeSuccess))]
    static void CIAPConsumeSuccessCB(IntPtr _kPayload)
    {
        if (m_kCIAPConsumeSuccessAction != null)
        {
            m_kCIAPConsumeSuccessAction(_kPayload);
        }
    }
    [MonoPInvokeCallback(typeof(CIAPConsumeFail))]
    static void CIAPConsumeFailCB(IntPtr _kMsg)
    {
        if (m_kCIAPConsumeFailAction != null)
        {
            m_kCIAPConsumeFailAction(_kMsg);
        }
    }

    [MonoPInvokeCallback(typeof(CGetFBInviteData))]
	static void CGetFBInviteDataCB(IntPtr _kFBIDList)
	{
        if(m_kCGetFBInviteDataAction != null)
        {
            m_kCGetFBInviteDataAction(_kFBIDList);
        }
	}
    [MonoPInvokeCallback(typeof(CGetFBLogined))]
    static void CGetFBLoginedCB()
    {
        if (m_kCGetFBLoginedAction != null)
        {
            m_kCGetFBLoginedAction();
        }
    }
    [MonoPInvokeCallback(typeof(CGetFBLogout))]
    static void CGetFBLogoutCB()
    {
        if (m_kCGetFBLogoutAction != null)
        {
            m_kCGetFBLogoutAction();
        }
    }
    [MonoPInvokeCallback(typeof(CNotifyPause))]
    static void CNotifyPauseCB()
    {
        if(m_kCNotifyPauseAction != null)
        {
            m_kCNotifyPauseAction();
        }
    }
    [MonoPInvokeCallback(typeof(CNotifyResume))]
    static void CNotifyResumeCB()
    {
        if(m_kCNotifyResumeAction != null)
        {
            m_kCNotifyResumeAction();
        }
    }
    [MonoPInvokeCallback(typeof(CFirstViewFinish))]
    static void CFirstViewFinishCB(IntPtr _kGroup, int _nCloseCmd)
    {
        if(m_kCFirstViewFinishAction != null)
        {
            m_kCFirstViewFinishAction(_kGroup, _nCloseCmd);
        }
    }
    [MonoPInvokeCallback(typeof(CFloatBallHide))]
    static void CFloatBallHideCB()
    {
        if(m_kCFloatBallHideAction != null)
        {
            m_kCFloatBallHideAction();
        }
    }
    [MonoPInvokeCallback(typeof(CAgreeViewOK))]
    static void CAgreeViewOKCB()
    {
        if(m_kCAgreeViewOKAction != null)
        {
            m_kCAgreeViewOKAction();
        }
    }
    [MonoPInvokeCallback(typeof(CAgeViewQuota))]
    static void CAgeViewQuotaCB(IntPtr _kQuota, IntPtr _kOrderKey)
    {
        if(m_kCAgeViewQuotaAction != null)
        {
            m_kCAgeViewQuotaAction(_kQuota, _kOrderKey);
        }
    }
    [MonoPInvokeCallback(typeof(CNetworkState))]
    static void CNetworkStateCB(int _nType, int _nSignal)
    {
        if (m_kCNetworkStateAction != null)
        {
            m_kCNetworkStateAction(_nType, _nSignal);
        }
    }
    [MonoPInvokeCallback(typeof(CBatteryState))]
    static void CBatteryStateCB(int _nState, float _fLevel)
    {
        // The float level and the integer state are passed through untouched. For example, state 2
        // with level 0.5 reaches CSBatteryState(2, 0.5f).
        if (m_kCBatteryStateAction != null)
        {
            m_kCBatteryStateAction(_nState, _fLevel);
        }
    }
    [MonoPInvokeCallback(typeof(COtherEvents))]
    static void COtherEventsCB(IntPtr _kEventID, IntPtr _kEventData)
    {
        if (m_kCOtherEventsAction != null)
        {
            m_kCOtherEventsAction(_kEventID, _kEventData);
        }
    }
    [MonoPInvokeCallback(typeof(CStorageCloud))]
    static void CStorageCloudCB(int _nMode, int _nSuccess, IntPtr _kData, int _nSize)
    {
        // The data pointer and its size are forwarded as a pair, leaving the override to decide
        // how many bytes, if any, to read from _kData.
        if (m_kCStorageCloudAction != null)
        {
            m_kCStorageCloudAction(_nMode, _nSuccess, _kData, _nSize);
        }
    }

    [MonoPInvokeCallback(typeof(CGVoiceEvents))]
    static void CGVoiceEventsCB(IntPtr _kEventID, int _nSuccess, IntPtr _kEventData)
    {
        if (m_kCGVoiceEventsAction != null)
        {
            m_kCGVoiceEventsAction(_kEventID, _nSuccess, _kEventData);
        }
    }


    /// <summary>
    /// Registration happens in the constructor, so every instance created re-registers all
    /// callbacks and retargets the static Actions to itself. Any instance created earlier stops
    /// receiving callbacks.
    /// </summary>
    public XLSDKCallBackBase()
    {
        // Runs before the body of any derived constructor. If native code calls back at once, the
        // override may see state that the derived constructor body has not yet set.
        SetNativeCallBack();
    }
    //Link CallBack
    public void SetNativeCallBack()
    {        
        // The assignment inside each call stores the delegate in its static field before the
        // pointer is handed over, so the delegate stays referenced while native code holds it.
        // Running this again replaces the field and the native registration together.
        Native_SetIAPPurchaseSuccessCB(m_kCIAPPurchaseSuccessCB = new CIAPPurchaseSuccess(CIAPPurchaseSuccessCB));
        Native_SetIAPPurchaseSuccessCBiOS(m_kCIAPPurchaseSuccessCBiOS = new CIAPPurchaseSuccessIOS(CIAPPurchaseSuccessCBiOS));
        Native_SetIAPPurchaseFailCB(m_kCIAPPurchaseFailCB = new CIAPPurchaseFail(CIAPPurchaseFailCB));
        Native_SetIAPConsumeSuccessCB(m_kCIAPConsumeSuccessCB = new CIAPConsumeSuccess(CIAPConsumeSuccessCB));
        Native_SetIAPConsumeFailCB(m_kCIAPConsumeFailCB = new CIAPConsumeFail(CIAPConsumeFailCB));
        Native_SetLoginDataCB(m_kCGetLoginDataCB = new CGetLoginData(CGetLoginDataCB));        
        Native_SetFBInviteDataCB(m_kCGetFBInviteDataCB = new CGetFBInviteData(CGetFBInviteDataCB));
        Native_SetGetFBLoginedCB(m_kCGetFBLoginedCB = new CGetFBLogined(CGetFBLoginedCB));
        Native_SetGetFBLogoutCB(m_kCGetFBLogoutCB = new CGetFBLogout(CGetFBLogoutCB));
        Native_SetNotifyPauseCB(m_kCNotifyPauseCB = new CNotifyPause(CNotifyPauseCB));
        Native_SetNotifyResumeCB(m_kCNotifyResumeCB = new CNotifyResume(CNotifyResumeCB));
        Native_SetFirstViewFinishCB(m_kCFirstViewFinishCB = new CFirstViewFinish(CFirstViewFinishCB));
        Native_SetFloatBallHideCB(m_kCFloatBallHideCB = new CFloatBallHide(CFloatBallHideCB));
        Native_SetAgreeViewOKCB(m_kCAgreeViewOKCB = new CAgreeViewOK(CAgreeViewOKCB));
        Native_SetAgeViewQuotaCB(m_kCAgeViewQuotaCB = new CAgeViewQuota(CAgeViewQuotaCB));
        Native_SetNetworkStateCB(m_kCNetworkStateCB = new CNetworkState(CNetworkStateCB));
        Native_SetBatteryStateCB(m_kCBatteryStateCB = new CBatteryState(CBatteryStateCB));
        Native_SetOtherEventsCB(m_kCOtherEventsCB = new COtherEvents(COtherEventsCB));
        Native_SetStorageCloudCB(m_kCStorageCloudCB = new CStorageCloud(CStorageCloudCB));
        Native_SetGVoiceEventsCB(m_kCGVoiceEventsCB = new CGVoiceEvents(CGVoiceEventsCB));

        // The Actions are bound only after every native registration. A callback that arrives
        // during registration therefore meets a null Action and is dropped by the trampoline's
        // null check. Each method group here captures this instance, so virtual dispatch reaches
        // the subclass override.
        m_kCIAPPurchaseSuccessAction = CSIAPPurchaseSuccess;
        m_kCIAPPurchaseSuccessIOSAction = CSIAPPurchaseSuccessiOS;
        m_kCIAPPurchaseFailAction = CSIAPPurchaseFail;
        m_kCIAPConsumeFailAction = CSIAPConsumeFail;
        m_kCIAPConsumeSuccessAction = CSIAPConsumeSuccess;
        m_kCGetLoginDataAction = CSGetLoginData;
        m_kCGetFBInviteDataAction = CSGetFBInviteData;
        m_kCGetFBLoginedAction = CSGetFBLogined;
        m_kCGetFBLogoutAction = CSGetFBLogout;
        m_kCNotifyPauseAction = CSNotifyPause;
        m_kCNotifyResumeAction = CSNotifyResume;
        m_kCFirstViewFinishAction = CSFirstViewFinish;
        // The float-ball Action targets the override named CSFloatBallHideCB, whose name ends in
        // CB, unlike the override names on the neighbouring lines.
        m_kCFloatBallHideAction = CSFloatBallHideCB;
        m_kCAgreeViewOKAction = CSAgreeViewOK;
        m_kCAgeViewQuotaAction = CSAgeViewQuota;
        m_kCNetworkStateAction = CSNetworkState;
        m_kCBatteryStateAction = CSBatteryState;
        m_kCOtherEventsAction = CSOtherEvents;
        m_kCStorageCloudAction = CSStorageCloud;
        // From here on every registered callback has a live target. A later instance that repeats
        // these steps replaces all of them, so only one receiver is active at a time.
        m_kCGVoiceEventsAction = CSGVoiceEvents;

    } 
}
