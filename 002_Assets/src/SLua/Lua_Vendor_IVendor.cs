/*
 * Exposes the methods of Vendor.IVendor to Lua as members of the Vendor.IVendor type table. Each
 * wrapper reads the receiver from stack slot 1 with checkSelf and converts the arguments from slot
 * 2 onward in declaration order. It then calls the interface method and pushes true, followed by
 * the return value if there is one. It returns the number of values pushed. Any exception is
 * turned into a Lua error through error(l,e). Because every conversion happens before the call,
 * the interface method runs only after all its arguments were read.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using Vendor;
/// <summary>
/// Unity's [Preserve] stops the linker from stripping the class and the wrappers, whose only shown
/// references are the delegates that reg registers.
/// </summary>
[Preserve]
public class Lua_Vendor_IVendor : LuaObject {
	/// <summary>
	/// Takes no arguments beyond the receiver and returns only the success flag, so Lua sees one
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int exit(IntPtr l) {
		try {
			// Slot 1 is the object the Lua method was called on, as with colon syntax obj:exit().
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.exit();
			// The leading true is the success flag. Instantiate_s in Lua_UnityEngine_Object pushes
			// false plus a message in that position when no overload matches.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver; init returns nothing to Lua beyond the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int init(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns two values to Lua: the flag, then the bool from isInitDone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int isInitDone(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Boolean v=self.isInitDone();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int login(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.login();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver, like login above, and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int logout(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.logout();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slots 2 and 3 must both convert to strings and are passed as the first and second arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int submitExtendData(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.submitExtendData(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Nothing from getProductsList is pushed; Lua receives only the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getProductsList(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.getProductsList();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads seven arguments from slots 2 to 8, typed string, int, string, string, double, string,
	/// string. Slot 6 is the only double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doPay(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Double a5;
			checkType(l,6,out a5);
			System.String a6;
			checkType(l,7,out a6);
			System.String a7;
			checkType(l,8,out a7);
			self.doPay(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Uses the same slot layout as doPay: string, int, string, string, double, string, string in
	/// slots 2 to 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doPromotingPay(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Double a5;
			checkType(l,6,out a5);
			System.String a6;
			checkType(l,7,out a6);
			System.String a7;
			checkType(l,8,out a7);
			self.doPromotingPay(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the flag and then the int from getBattery, returning 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getBattery(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 v=self.getBattery();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doInvestigation(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.doInvestigation();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one string from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doShare(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.doShare(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver; Lua gets back just the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doOpenRequestReview(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.doOpenRequestReview();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int openUserCenter(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.openUserCenter();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns two values: the flag, then the string from getDeviceId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getDeviceId(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String v=self.getDeviceId();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two strings from slots 2 and 3, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setExtData(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.setExtData(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is an int, slots 3 to 7 are five strings, and slot 8 is a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int regLocalPushMsg(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.String a5;
			checkType(l,6,out a5);
			System.String a6;
			checkType(l,7,out a6);
			System.Boolean a7;
			checkType(l,8,out a7);
			self.regLocalPushMsg(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is an int, slots 3 to 5 are three strings, and slot 6 is a bool, two strings fewer
	/// than regLocalPushMsg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int regLocalPushMsgByTimeStamp(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			self.regLocalPushMsgByTimeStamp(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes the int from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int clearLocalPushMsgById(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.clearLocalPushMsgById(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes no arguments, unlike clearLocalPushMsgById above, which takes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int clearLocalPushMsg(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.clearLocalPushMsg();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int enablePush(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.enablePush();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver, mirroring enablePush.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int disablePush(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.disablePush();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag and then the bool from isPushEnable, two values in all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int isPushEnable(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Boolean v=self.isPushEnable();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one string from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int savePictureToGallery(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.savePictureToGallery(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two ints from slots 2 and 3; no result from doGetImagePath is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doGetImagePath(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.doGetImagePath(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slots 2 to 6 are a string, two ints, then two strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int callWebView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.String a5;
			checkType(l,6,out a5);
			self.callWebView(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int customerSerivce(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.customerSerivce();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int customerIm(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.customerIm();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver, as does doStopRecord below; each returns only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doStartRecord(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.doStartRecord();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doStopRecord(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.doStopRecord();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doStartQRLogin(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.doStartQRLogin();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes five strings from slots 2 to 6 in order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int doGameStart(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.String a5;
			checkType(l,6,out a5);
			self.doGameStart(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int autoLogin(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.autoLogin();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver, as do firstViewPatched and firstViewLogined below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int firstView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.firstView();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int firstViewPatched(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.firstViewPatched();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int firstViewLogined(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.firstViewLogined();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int payRuleView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.payRuleView();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showAgreeView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.showAgreeView();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes three strings from slots 2 to 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showAgeView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.showAgeView(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two ints from slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showFloatBall(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.showFloatBall(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag, then the bool from isFloatingBallShow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int isFloatingBallShow(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Boolean v=self.isFloatingBallShow();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one string from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int openWebView(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.openWebView(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one bool from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int openStoreComment(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.openStoreComment(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slots 2 and 3 are strings and slot 4 is an int. The bool result is pushed after the flag, so
	/// Lua gets two values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int iapOrderStart(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Boolean v=self.iapOrderStart(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two strings from slots 2 and 3 and returns only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int iapOrderFinish(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.iapOrderFinish(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int iapOrderRetry(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.iapOrderRetry();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes three strings from slots 2 to 4 and pushes the bool result after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int webPayOrderStart(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.Boolean v=self.webPayOrderStart(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two strings from slots 2 and 3, like iapOrderFinish.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int webPayOrderFinish(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.webPayOrderFinish(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver, like iapOrderRetry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int webPayOrderRetry(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.webPayOrderRetry();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one int from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setSubmittal(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.setSubmittal(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag, then the int from getNetworkType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int getNetworkType(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 v=self.getNetworkType();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one bool from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setNetworkStateListener(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.setNetworkStateListener(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one string from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showLoadingProgress(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.showLoadingProgress(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes one string from slot 2 and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int setLoadingProgressMsg(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.setLoadingProgressMsg(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int hideLoadingProgressMsg(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.hideLoadingProgressMsg();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes two strings from slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int gameEventLog(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.gameEventLog(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is a string and slots 3 and 4 are bools.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playVideo(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.playVideo(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slots 2 to 4 match playVideo (string, bool, bool), and slots 5 to 8 add four ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int playVideoRect(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Int32 a5;
			checkType(l,6,out a5);
			System.Int32 a6;
			checkType(l,7,out a6);
			System.Int32 a7;
			checkType(l,8,out a7);
			self.playVideoRect(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns the flag alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int stopVideo(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.stopVideo();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is an int and slots 3 to 5 are three strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int twitterShare(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			self.twitterShare(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is an int and slots 3 and 4 are two strings, one string fewer than twitterShare.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int lineShare(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.lineShare(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int showAIHelp(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.showAIHelp();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes only the receiver and returns just the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int update(IntPtr l) {
		try {
			Vendor.IVendor self=(Vendor.IVendor)checkSelf(l);
			self.update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Fills the Vendor.IVendor type table with one addMember call per wrapper. A new wrapper must
	/// also be added here to appear in the table.
	/// </summary>
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Vendor.IVendor");
		addMember(l,exit);
		addMember(l,init);
		addMember(l,isInitDone);
		addMember(l,login);
		addMember(l,logout);
		addMember(l,submitExtendData);
		addMember(l,getProductsList);
		addMember(l,doPay);
		addMember(l,doPromotingPay);
		addMember(l,getBattery);
		addMember(l,doInvestigation);
		addMember(l,doShare);
		addMember(l,doOpenRequestReview);
		addMember(l,openUserCenter);
		addMember(l,getDeviceId);
		addMember(l,setExtData);
		addMember(l,regLocalPushMsg);
		addMember(l,regLocalPushMsgByTimeStamp);
		addMember(l,clearLocalPushMsgById);
		addMember(l,clearLocalPushMsg);
		addMember(l,enablePush);
		addMember(l,disablePush);
		addMember(l,isPushEnable);
		addMember(l,savePictureToGallery);
		addMember(l,doGetImagePath);
		addMember(l,callWebView);
		addMember(l,customerSerivce);
		addMember(l,customerIm);
		addMember(l,doStartRecord);
		addMember(l,doStopRecord);
		addMember(l,doStartQRLogin);
		addMember(l,doGameStart);
		addMember(l,autoLogin);
		addMember(l,firstView);
		addMember(l,firstViewPatched);
		addMember(l,firstViewLogined);
		addMember(l,payRuleView);
		addMember(l,showAgreeView);
		addMember(l,showAgeView);
		addMember(l,showFloatBall);
		addMember(l,isFloatingBallShow);
		addMember(l,openWebView);
		addMember(l,openStoreComment);
		addMember(l,iapOrderStart);
		addMember(l,iapOrderFinish);
		addMember(l,iapOrderRetry);
		addMember(l,webPayOrderStart);
		addMember(l,webPayOrderFinish);
		addMember(l,webPayOrderRetry);
		addMember(l,setSubmittal);
		addMember(l,getNetworkType);
		addMember(l,setNetworkStateListener);
		addMember(l,showLoadingProgress);
		addMember(l,setLoadingProgressMsg);
		addMember(l,hideLoadingProgressMsg);
		addMember(l,gameEventLog);
		addMember(l,playVideo);
		addMember(l,playVideoRect);
		addMember(l,stopVideo);
		addMember(l,twitterShare);
		addMember(l,lineShare);
		addMember(l,showAIHelp);
		addMember(l,update);
		// Runs after every addMember, binding the filled table to typeof(Vendor.IVendor) with no
		// base type.
		createTypeMetatable(l,null, typeof(Vendor.IVendor));
	}
}
