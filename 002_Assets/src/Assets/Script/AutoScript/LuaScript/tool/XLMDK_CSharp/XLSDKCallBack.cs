/*
 * Receives the callbacks declared by XLSDKCallBackBase and only writes each one to the Unity
 * console. String arguments arrive as unmanaged pointers and are read with
 * Marshal.PtrToStringAnsi, which copies a null-terminated ANSI string and returns null for a zero
 * pointer; string concatenation then prints that null as empty text. The only field is the log
 * prefix, so the callbacks carry nothing from one call to the next and their order has no effect
 * here.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using AOT;
using Newtonsoft.Json.Linq;

public class XLSDKCallBack : XLSDKCallBackBase
{
    /// <summary>
    /// Prefix put in front of each log line written by the overrides; the constructor's message
    /// does not use it.
    /// </summary>
    private string TAG = "XLSDKCallBack";
    /// <summary>
    /// Logs once per construction, so the console shows when and how often an instance is created.
    /// </summary>
    public XLSDKCallBack()
    {
        Debug.Log("Init XLSDKCallBack");
    }

    public override void CSGetLoginData(IntPtr _kLoginID, IntPtr _kLoginToken)
    {
        // Only the login id is decoded and logged; the token pointer is passed in but not read
        // here.
        Debug.Log(TAG + "CSGetLoginData logininID: " + Marshal.PtrToStringAnsi(_kLoginID));

    }

    public override void CSIAPPurchaseSuccess(IntPtr _kReceipt, IntPtr _kPayload)
    {
        Debug.Log(TAG + "Receipt: " + Marshal.PtrToStringAnsi(_kReceipt));
        Debug.Log(TAG + "Payload: " + Marshal.PtrToStringAnsi(_kPayload));
    }

    /// <summary>
    /// The payload and transaction id are decoded as strings, while the receipt is reported only
    /// through the length value the caller supplies.
    /// </summary>
    public override void CSIAPPurchaseSuccessiOS(IntPtr _kReceipt, IntPtr _kPayload, IntPtr _kTransID, int _nReceiptLen)
    {
        string payload = Marshal.PtrToStringAnsi(_kPayload);
        string transid = Marshal.PtrToStringAnsi(_kTransID);
        Debug.Log(TAG + string.Format("CSIAPPurchaseSuccessiOS payload: {0} transid: {1} receipt len: {2}",
                      payload, transid, _nReceiptLen));
    }

    public override void CSIAPPurchaseFail(IntPtr _kMsg)
    {
        Debug.Log(TAG + "CSIAPPurchaseFail: " + Marshal.PtrToStringAnsi(_kMsg));
    }

    public override void CSIAPConsumeSuccess(IntPtr _kPayload)
    {
        Debug.Log(TAG + "CSIAPConsumeSuccess: " + Marshal.PtrToStringAnsi(_kPayload));
    }

    public override void CSIAPConsumeFail(IntPtr _kMsg)
    {
        Debug.Log(TAG + "CSIAPConsumeFail: " + Marshal.PtrToStringAnsi(_kMsg));
    }

    public override void CSNotifyPause()
    {
        Debug.Log(TAG + "CSNotifyPause");
    }

    public override void CSNotifyResume()
    {
        Debug.Log(TAG + "CSNotifyResume");
    }

    public override void CSGetFBLogined()
    {
        Debug.Log(TAG + "CSGetFBLogined");
    }

    public override void CSGetFBLogout()
    {
        Debug.Log(TAG + "CSGetFBLogout");
    }

    public override void CSGetFBInviteData(IntPtr _kFBIDList)
    {
        Debug.Log(TAG + "CSGetFBInviteData: " + Marshal.PtrToStringAnsi(_kFBIDList));
    }

    public override void CSFirstViewFinish(IntPtr _kGroup, int _nCloseCmd)
    {
        // The close command is an integer and is appended to the decoded group text as it arrives.
        Debug.Log(TAG + "CSFirstViewFinish: " + Marshal.PtrToStringAnsi(_kGroup) + " cmd:" + _nCloseCmd);
    }

    public override void CSFloatBallHideCB()
    {
        Debug.Log(TAG + "CSFloatBallHideCB");
    }

    public override void CSAgreeViewOK()
    {
        Debug.Log(TAG + "CSAgreeViewOK");
    }

    public override void CSAgeViewQuota(IntPtr _kQuota, IntPtr _kOrderKey)
    {
        Debug.Log(TAG + "CSAgeViewQuota");
        Debug.Log(TAG + "Quota: " + Marshal.PtrToStringAnsi(_kQuota));
        Debug.Log(TAG + "OrderKey: " + Marshal.PtrToStringAnsi(_kOrderKey));
    }

    public override void CSNetworkState(int _nType, int _nSignal)
    {
        Debug.Log(TAG + "CSNetworkState Type: " + _nType + " Signal:" + _nSignal);
    }

    public override void CSBatteryState(int _nState, float _fLevel)
    {
        Debug.Log(TAG + "CSBatteryState State: " + _nState + " Level:" + _fLevel);
    }

    public override void CSStorageCloud(int _nMode, int _nSuccess, IntPtr _kData, int _nSize)
    {
        // Mode, success and size are plain integers, so this line needs no pointer decoding.
        Debug.Log(TAG + string.Format("CSStorageCloud Mode: {0} Success: {1} Size: {2}", _nMode, _nSuccess, _nSize));
    }

    public override void CSOtherEvents(IntPtr _kEventID, IntPtr _kEventData)
    {
        Debug.Log(TAG + "CSOtherEvents");
        Debug.Log(TAG + "EventID: " + Marshal.PtrToStringAnsi(_kEventID));
        Debug.Log(TAG + "EventData: " + Marshal.PtrToStringAnsi(_kEventData));

    }

    public override void CSGVoiceEvents(IntPtr _kEventID, int _nSuccess, IntPtr _kEventData)
    {
        Debug.Log(TAG + "CSGVoiceEvents");
        // The integer result is appended directly after the decoded event id.
        Debug.Log(TAG + "EventID: " + Marshal.PtrToStringAnsi(_kEventID) + "Result: " + _nSuccess);
        Debug.Log(TAG + "EventData: " + Marshal.PtrToStringAnsi(_kEventData));
    }

    void Update()
    {
    }
}
