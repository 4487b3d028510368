/*
 * Exposes the CameraCaptureCtrl component to Lua through SLua. Each static wrapper reads its
 * arguments off the Lua stack, calls the matching member on the component, and pushes the outcome
 * back. Instance wrappers take the component from stack slot 1 via checkSelf, so real arguments
 * start at slot 2. Every wrapper pushes true as a success flag before any result and returns how
 * many values it pushed. An exception becomes a Lua error through error(l,e). reg must run while
 * the Lua state is being set up, before scripts touch this type, because it builds the type table
 * and its metatable.
 */
using System;
using UnityEngine.Scripting;
using SLua;
using daldarel;
/// <summary>
/// Preserve stops the engine's code stripping from removing the class, since nothing in C# calls it
/// directly and it is reached only through reg.
/// </summary>
[Preserve]
public class Lua_daldarel_CameraCaptureCtrl : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method in ahead-of-time builds;
	/// every wrapper below needs it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int BeginCapture(IntPtr l) {
		try {
			// The cast fails with an exception when slot 1 holds something other than a
			// CameraCaptureCtrl, and the catch below turns that into a Lua error.
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			UnityEngine.RenderTexture a1;
			// The texture and camera come from slots 2 and 3 in that order, so Lua must pass them
			// as (texture, camera) after the object.
			checkType<UnityEngine.RenderTexture>(l,2,out a1);
			UnityEngine.Camera a2;
			checkType<UnityEngine.Camera>(l,3,out a2);
			self.BeginCapture(a1,a2);
			// BeginCapture returns nothing, so only the success flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int TriggerLoadMtl(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Boolean v=self.TriggerLoadMtl();
			// The flag comes first and the boolean result second, which is why this returns 2
			// rather than 1.
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int DoCaptureAndBlur(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Boolean v=self.DoCaptureAndBlur();
			pushValue(l,true);
			pushValue(l,v);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ReleaseCapturedTex(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			self.ReleaseCapturedTex();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ApplyCaptureTex(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			UnityEngine.UI.RawImage a1;
			checkType<UnityEngine.UI.RawImage>(l,2,out a1);
			self.ApplyCaptureTex(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			// Instance is static, so no checkSelf is done and slot 1 is never read.
			pushValue(l,daldarel.CameraCaptureCtrl.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Instance(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl v;
			// The new value is read from slot 2, matching the slot layout of the instance setters.
			checkType<daldarel.CameraCaptureCtrl>(l,2,out v);
			daldarel.CameraCaptureCtrl.Instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_blurNotSupport(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.blurNotSupport);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_blurNotSupport(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.blurNotSupport=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_doBlur(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.doBlur);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_doBlur(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Int32 v;
			// doBlur is an Int32, so the Lua number is converted to an integer rather than a
			// boolean.
			checkType(l,2,out v);
			self.doBlur=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_captureTarget(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.captureTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_captureTarget(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			UnityEngine.RenderTexture v;
			checkType<UnityEngine.RenderTexture>(l,2,out v);
			self.captureTarget=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_DownSampleNum(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.DownSampleNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_DownSampleNum(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.DownSampleNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_BlurSpreadSize(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.BlurSpreadSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_BlurSpreadSize(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Single v;
			// BlurSpreadSize is a Single, so the Lua number is narrowed to float precision here.
			checkType(l,2,out v);
			self.BlurSpreadSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_BlurIterations(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.BlurIterations);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_BlurIterations(IntPtr l) {
		try {
			daldarel.CameraCaptureCtrl self=(daldarel.CameraCaptureCtrl)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.BlurIterations=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"daldarel.CameraCaptureCtrl");
		addMember(l,BeginCapture);
		addMember(l,TriggerLoadMtl);
		addMember(l,DoCaptureAndBlur);
		addMember(l,ReleaseCapturedTex);
		addMember(l,ApplyCaptureTex);
		// The final false registers Instance as a static property; the true on the following
		// members makes them per-object properties read through checkSelf.
		addMember(l,"Instance",get_Instance,set_Instance,false);
		addMember(l,"blurNotSupport",get_blurNotSupport,set_blurNotSupport,true);
		addMember(l,"doBlur",get_doBlur,set_doBlur,true);
		addMember(l,"captureTarget",get_captureTarget,set_captureTarget,true);
		addMember(l,"DownSampleNum",get_DownSampleNum,set_DownSampleNum,true);
		addMember(l,"BlurSpreadSize",get_BlurSpreadSize,set_BlurSpreadSize,true);
		addMember(l,"BlurIterations",get_BlurIterations,set_BlurIterations,true);
		// The null constructor means Lua cannot create a CameraCaptureCtrl itself, and naming
		// MonoBehaviour as the parent lets members not listed here resolve through the base type's
		// table.
		createTypeMetatable(l,null, typeof(daldarel.CameraCaptureCtrl),typeof(UnityEngine.MonoBehaviour));
	}
}
