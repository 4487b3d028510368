/*
 * Receives native SDK callbacks by overriding XLSDKCallBackBase methods, turns their unmanaged
 * pointers into managed strings or bytes with Marshal, and reports each result through the static
 * XLSDKAPIExample.LabelMsg, sometimes also through Debug.Log. Most handlers only format a message.
 * Cloud storage results can decode returned image bytes onto, or clear, the sprite of the
 * GameObject named "XLSDKGameObject". Voice events also update shared static fields on
 * XLSDKAPIExample, but only when their result code is 0. Each handler overwrites LabelMsg, so only
 * the latest callback's text remains.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Runtime.InteropServices;

public class XLSDKExampleCallBack : XLSDKCallBackBase
{
	/// <summary>
	/// Prefix for this class's Debug.Log lines, so they can be filtered in the console.
	/// </summary>
	private string TAG = "XLSDKExampleCallBack: ";

	public XLSDKExampleCallBack()
	{
        Debug.Log("Init XLSDKExampleCallBack");
	}

	// Callback for receiving login data
	public override void CSGetLoginData(System.IntPtr _kLoginID, System.IntPtr _kLoginToken)
    {
		Debug.Log(TAG + "CSGetLoginData logininID: " + Marshal.PtrToStringAnsi(_kLoginID));
        // PtrToStringAnsi reads each pointer as a null-terminated ANSI string. A zero pointer
        // gives null, which string concatenation renders as empty text.
        XLSDKAPIExample.LabelMsg = "CSGetLoginData logininID: " + Marshal.PtrToStringAnsi(_kLoginID) + " token: " + Marshal.PtrToStringAnsi(_kLoginToken);
	}
	
	// Callback for successful in-app purchase
    public override void CSIAPPurchaseSuccess(System.IntPtr _kReceipt, System.IntPtr _kPayload)
    {
		XLSDKAPIExample.LabelMsg = "Receipt: " + Marshal.PtrToStringAnsi(_kReceipt) + "\nPayload: " + Marshal.PtrToStringAnsi(_kPayload);
	}

	// Callback for successful in-app purchase on iOS
	public override void CSIAPPurchaseSuccessiOS(System.IntPtr _kReceipt, System.IntPtr _kPayload, System.IntPtr _kTransID, int _nReceiptLen)
	{
		string strPayload = Marshal.PtrToStringAnsi(_kPayload);
		string strTransID = Marshal.PtrToStringAnsi(_kTransID);
		// The receipt is not converted to a string. It is read as a raw buffer of exactly
		// _nReceiptLen bytes, while payload and transaction id are null-terminated strings.
		XLSDKAPIExample.LabelMsg = string.Format("CSIAPPurchaseSuccessiOS payload: {0} transid: {1} receipt len: {2}", strPayload, strTransID, _nReceiptLen);
		
		List<byte> receiptVectorData = new List<byte>();
		// Copies one byte at a time from offset i. A length of 0 or less skips the loop and leaves
		// the list empty. The list is only used for its count in the log below.
		for (int i = 0; i < _nReceiptLen; i++)
		{
			receiptVectorData.Add(Marshal.ReadByte(_kReceipt, i));
		}

		Debug.Log(TAG + string.Format("receiptVectorData len: {0}", receiptVectorData.Count));
	}

	// Callback for failed in-app purchase
	public override void CSIAPPurchaseFail(System.IntPtr _kMsg)
    {
		XLSDKAPIExample.LabelMsg = "CSIAPPurchaseFail: " + Marshal.PtrToStringAnsi(_kMsg);
	}
	
	// Callback for successful in-app product consumption
    public override void CSIAPConsumeSuccess(System.IntPtr _kPayload)
    {
		XLSDKAPIExample.LabelMsg = "CSIAPConsumeSuccess: " + Marshal.PtrToStringAnsi(_kPayload);
	}
	
	// Callback for failed in-app product consumption
    public override void CSIAPConsumeFail(System.IntPtr _kMsg)
    {
		XLSDKAPIExample.LabelMsg = "CSIAPConsumeFail: " + Marshal.PtrToStringAnsi(_kMsg);
	}
	
	// Callback for pause
    public override void CSNotifyPause()
    {
	}
	
	// Callback for resume
    public override void CSNotifyResume()
    {
	}
	
	// Callback when FB has logged in
    public override void CSGetFBLogined()
    {
		XLSDKAPIExample.LabelMsg = "CSGetFBLogined";
	}
	
	// Callback when FB has logged out
    public override void CSGetFBLogout()
    {
		XLSDKAPIExample.LabelMsg = "CSGetFBLogout";
	}
	
	// Callback for receiving FB invite list
    public override void CSGetFBInviteData(System.IntPtr _kFBIDList)
    {
		XLSDKAPIExample.LabelMsg = "CSGetFBInviteData: " + Marshal.PtrToStringAnsi(_kFBIDList);
	}

	// Callback for completing the first-open homepage image
    public override void CSFirstViewFinish(System.IntPtr _kGroup, int _nCloseCmd)
    {
		XLSDKAPIExample.LabelMsg = "CSFirstViewFinish: " + Marshal.PtrToStringAnsi(_kGroup) + " cmd:" + _nCloseCmd;
	}

	// Callback for closing the floating lightbulb in the first-open homepage
    public override void CSFloatBallHideCB()
    {
		XLSDKAPIExample.LabelMsg = "CSFloatBallHideCB";
	}

	// Callback for agreeing to the service agreement
    public override void CSAgreeViewOK()
    {
		XLSDKAPIExample.LabelMsg = "CSAgreeViewOK";
	} 

	// Callback for completing the anti-addiction search
	public override void CSAgeViewQuota(System.IntPtr _kQuota, System.IntPtr _kOrderKey)
    {
		XLSDKAPIExample.LabelMsg = "Quota: " + Marshal.PtrToStringAnsi(_kQuota) + "\nOrderKey: " + Marshal.PtrToStringAnsi(_kOrderKey);
	}

	// Callback for the current network status
	public override void CSNetworkState(int _nType, int _nSignal)
    {
		XLSDKAPIExample.LabelMsg = "CSNetworkState Type: " + _nType + " Signal:" + _nSignal;
	}

	// Callback for the current battery status
	public override void CSBatteryState(int _nState, float _fLevel)
    {
		XLSDKAPIExample.LabelMsg = "CSBatteryState State: " + _nState + " Level:" + _fLevel;
	}
	
	// Callback for the result of cloud saving
	public override void CSStorageCloud(int _nMode, int _nSuccess, System.IntPtr _kData, int _nSize)
    {
		XLSDKAPIExample.LabelMsg = string.Format("CSStorageCloud Mode: {0} Success: {1} Size: {2}", _nMode, _nSuccess, _nSize);
        
        // Mode 1 only reports the label. Modes 2 and 3 also change the displayed sprite, and any
        // other mode does nothing more.
        if (_nMode == 1) return;
        
        if (_nMode == 2)
        {
            // Here success is 1, unlike the voice events below where 0 means success. A size of 0
            // skips decoding entirely.
            if(_nSuccess == 1 && _nSize > 0)
            {
                byte[] buff = new byte[_nSize];
                Marshal.Copy(_kData, buff, 0, _nSize);
                // The 2x2 size is only initial. LoadImage resizes the texture to the dimensions of
                // the decoded PNG or JPG data.
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(buff.ToArray());
                
                SpriteRenderer kSpriteRender = GameObject.Find("XLSDKGameObject").GetComponent<SpriteRenderer>();
                // Unity's overloaded bool conversion is false when no SpriteRenderer component is
                // attached.
                if (kSpriteRender)
                {
                    // The rect spans the whole decoded texture, for example 256x128 after loading,
                    // and the pivot (0.5, 0.5) centres the sprite on the object.
                    Sprite mySprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                    kSpriteRender.sprite = mySprite;
                }
            }
		}
		else if (_nMode == 3)
		{
			// A successful mode 3 result removes the sprite shown by an earlier mode 2 load.
			if(_nSuccess == 1)
            {
				SpriteRenderer kSpriteRender = GameObject.Find("XLSDKGameObject").GetComponent<SpriteRenderer>();
				if (kSpriteRender)
				{
					kSpriteRender.sprite = null;
				}
			}
		}
	}

	// Callback for other events
	public override void CSOtherEvents(System.IntPtr _kEventID, System.IntPtr _kEventData)
	{
		XLSDKAPIExample.LabelMsg = "EventID: " + Marshal.PtrToStringAnsi(_kEventID) + "\nEventData: " + Marshal.PtrToStringAnsi(_kEventData);
    }

	// Callback for voice events
	public override void CSGVoiceEvents(System.IntPtr _kEventID, int _nSuccess, System.IntPtr _kEventData)
	{
		string strEventID = Marshal.PtrToStringAnsi(_kEventID);
		string strEventData = Marshal.PtrToStringAnsi(_kEventData);
		string strLabelMsg = "CSGVoiceEvents EventID:" + strEventID + " Result:" + _nSuccess + " EventData: " + strEventData;
		Debug.Log(TAG + strLabelMsg);
		XLSDKAPIExample.LabelMsg = strLabelMsg;

        // Event ids are matched exactly, with case-sensitive Equals. At most one branch runs per
        // event, and a nonzero result changes no state, only the label.
        if (strEventID.Equals("Init") && _nSuccess == 0)
        {
            XLSDKAPIExample.bGVoiceInit = true;
        }
        else if(strEventID.Equals("SetMode") && _nSuccess == 0)
        {
            // The event data is parsed as decimal text, so "2" sets nGVoiceMode to 2.
            XLSDKAPIExample.nGVoiceMode = Convert.ToInt32(strEventData);
		}
		else if (strEventID.Equals("FinishRecord") && _nSuccess == 0)
		{
			XLSDKAPIExample.kFileID = strEventData;
		}
		else if (strEventID.Equals("JoinTeamRoom") && _nSuccess == 0)
		{
			// Team and national rooms set the same two fields, so the example does not track which
			// kind of room was joined.
			XLSDKAPIExample.bJoinRoom = true;
			XLSDKAPIExample.nRoomMemberID = Convert.ToInt32(strEventData);
		}
		else if (strEventID.Equals("JoinNationalRoom") && _nSuccess == 0)
		{
			XLSDKAPIExample.bJoinRoom = true;
			XLSDKAPIExample.nRoomMemberID = Convert.ToInt32(strEventData);
		}
		else if (strEventID.Equals("QuitRoom") && _nSuccess == 0)
		{
			// Leaving a room clears only the flag. nRoomMemberID keeps the last joined value until
			// the next successful join.
			XLSDKAPIExample.bJoinRoom = false;
		}
	}

	// Update is called once per frame
	void Update()
	{
		
	}
}
