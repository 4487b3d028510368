/*
 * Exposes PlayMakerGUI to Lua scripts through SLua: each static function is a Lua-callable entry
 * that reads its arguments from the Lua state l, touches one method, field or property of
 * PlayMakerGUI, and pushes results back onto that state. Every entry pushes true first as a
 * success flag, then any value, and returns how many values it pushed; a thrown exception is
 * passed to error instead. reg ties the entries together, binding each Lua-visible name to its
 * getter and setter, marking it instance or static, and finally building the type's metatable with
 * MonoBehaviour as the base type.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;
/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, since its functions are reached
/// through delegates handed over in reg rather than through direct calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_PlayMakerGUI : SLua.LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a callback that native code may invoke, which AOT
	/// builds such as IL2CPP need for static methods passed to native Lua as delegates.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnApplicationQuit(IntPtr l) {
		try {
			// checkSelf reads the receiver from the Lua stack; if it is not a PlayMakerGUI, the
			// cast throws and the catch below turns that into a Lua error through error.
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			self.OnApplicationQuit();
			// The count returned must equal the number of values pushed: here only the success
			// flag, so 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// The exception is handed to error, and whatever count error returns becomes this
			// function's result for Lua.
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SelectedFSM(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.SelectedFSM);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_SelectedFSM(IntPtr l) {
		try {
			Fsm v;
			// checkType fills v from argument 2 as an Fsm before the assignment, so a failed read
			// throws before SelectedFSM changes.
			checkType(l,2,out v);
			PlayMakerGUI.SelectedFSM=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_previewOnGUI(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.previewOnGUI);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_previewOnGUI(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.previewOnGUI=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_enableGUILayout(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.enableGUILayout);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_enableGUILayout(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// The field is written only after both the receiver and the value have been read, so
			// an exception in either read leaves the component unchanged.
			self.enableGUILayout=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_drawStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.drawStateLabels);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_drawStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.drawStateLabels=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// enableStateLabelsInBuilds is an instance field and is distinct from the static
	/// EnableStateLabelsInBuild further down; both are exposed under their own names in reg.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_enableStateLabelsInBuilds(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.enableStateLabelsInBuilds);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_enableStateLabelsInBuilds(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.enableStateLabelsInBuilds=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// GUITextureStateLabels and GUITextStateLabels are separate boolean fields, each with its own
	/// getter and setter pair.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUITextureStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GUITextureStateLabels);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUITextureStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.GUITextureStateLabels=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUITextStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GUITextStateLabels);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUITextStateLabels(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.GUITextStateLabels=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_filterLabelsWithDistance(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.filterLabelsWithDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_filterLabelsWithDistance(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.filterLabelsWithDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_maxLabelDistance(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxLabelDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_maxLabelDistance(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxLabelDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_controlMouseCursor(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.controlMouseCursor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_controlMouseCursor(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.controlMouseCursor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_labelScale(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.labelScale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_labelScale(IntPtr l) {
		try {
			PlayMakerGUI self=(PlayMakerGUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.labelScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Exists(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.Exists);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EnableStateLabels(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.EnableStateLabels);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EnableStateLabels(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			PlayMakerGUI.EnableStateLabels=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EnableStateLabelsInBuild(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.EnableStateLabelsInBuild);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EnableStateLabelsInBuild(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			PlayMakerGUI.EnableStateLabelsInBuild=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Enabled(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.Enabled);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUISkin(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.GUISkin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUISkin(IntPtr l) {
		try {
			GUISkin v;
			checkType(l,2,out v);
			PlayMakerGUI.GUISkin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUIColor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.GUIColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUIColor(IntPtr l) {
		// Color is read with checkType, the same call used for reference types and booleans in
		// this class.
		try {
			UnityEngine.Color v;
			checkType(l,2,out v);
			PlayMakerGUI.GUIColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUIBackgroundColor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.GUIBackgroundColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUIBackgroundColor(IntPtr l) {
		try {
			UnityEngine.Color v;
			checkType(l,2,out v);
			PlayMakerGUI.GUIBackgroundColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUIContentColor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.GUIContentColor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUIContentColor(IntPtr l) {
		try {
			UnityEngine.Color v;
			checkType(l,2,out v);
			PlayMakerGUI.GUIContentColor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUIMatrix(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.GUIMatrix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GUIMatrix(IntPtr l) {
		try {
			Matrix4x4 v;
			// Matrix4x4 is read with checkValueType rather than checkType; if this property's type
			// changes, the read call must change with it so it still matches an existing overload.
			checkValueType(l,2,out v);
			PlayMakerGUI.GUIMatrix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MouseCursor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.MouseCursor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_MouseCursor(IntPtr l) {
		try {
			// The cursor texture is typed as the general Texture class, so any Texture subtype
			// that checkType accepts can be assigned.
			Texture v;
			checkType(l,2,out v);
			PlayMakerGUI.MouseCursor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_LockCursor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.LockCursor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_LockCursor(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			PlayMakerGUI.LockCursor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_HideCursor(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,PlayMakerGUI.HideCursor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_HideCursor(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			PlayMakerGUI.HideCursor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The addMember calls below take no table argument, so they rely on the table opened here
		// and must stay between this call and createTypeMetatable.
		getTypeTable(l,"PlayMakerGUI");
		// The method is added with only its function, without the name string or instance flag
		// that the property entries carry.
		addMember(l,OnApplicationQuit);
		// The final argument is false for every member whose getter reads no receiver (static) and
		// true for every member that uses checkSelf; a mismatch would make Lua pass arguments at
		// positions the function does not expect.
		addMember(l,"SelectedFSM",get_SelectedFSM,set_SelectedFSM,false);
		// Each name string is the Lua-visible name and must match the member its getter and setter
		// touch; here previewOnGUI maps to get_previewOnGUI and set_previewOnGUI.
		addMember(l,"previewOnGUI",get_previewOnGUI,set_previewOnGUI,true);
		addMember(l,"enableGUILayout",get_enableGUILayout,set_enableGUILayout,true);
		addMember(l,"drawStateLabels",get_drawStateLabels,set_drawStateLabels,true);
		addMember(l,"enableStateLabelsInBuilds",get_enableStateLabelsInBuilds,set_enableStateLabelsInBuilds,true);
		addMember(l,"GUITextureStateLabels",get_GUITextureStateLabels,set_GUITextureStateLabels,true);
		addMember(l,"GUITextStateLabels",get_GUITextStateLabels,set_GUITextStateLabels,true);
		addMember(l,"filterLabelsWithDistance",get_filterLabelsWithDistance,set_filterLabelsWithDistance,true);
		addMember(l,"maxLabelDistance",get_maxLabelDistance,set_maxLabelDistance,true);
		addMember(l,"controlMouseCursor",get_controlMouseCursor,set_controlMouseCursor,true);
		addMember(l,"labelScale",get_labelScale,set_labelScale,true);
		// A null setter leaves the name without a setter function; Exists, Instance and Enabled
		// are registered this way.
		addMember(l,"Exists",get_Exists,null,false);
		// EnableStateLabels and EnableStateLabelsInBuild are static, so their flag is false,
		// unlike the lowercase instance fields registered above.
		addMember(l,"EnableStateLabels",get_EnableStateLabels,set_EnableStateLabels,false);
		addMember(l,"EnableStateLabelsInBuild",get_EnableStateLabelsInBuild,set_EnableStateLabelsInBuild,false);
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"Enabled",get_Enabled,null,false);
		addMember(l,"GUISkin",get_GUISkin,set_GUISkin,false);
		addMember(l,"GUIColor",get_GUIColor,set_GUIColor,false);
		addMember(l,"GUIBackgroundColor",get_GUIBackgroundColor,set_GUIBackgroundColor,false);
		addMember(l,"GUIContentColor",get_GUIContentColor,set_GUIContentColor,false);
		// GUIMatrix is registered like the other statics; its setter is the one entry that reads
		// its value with checkValueType.
		addMember(l,"GUIMatrix",get_GUIMatrix,set_GUIMatrix,false);
		addMember(l,"MouseCursor",get_MouseCursor,set_MouseCursor,false);
		addMember(l,"LockCursor",get_LockCursor,set_LockCursor,false);
		addMember(l,"HideCursor",get_HideCursor,set_HideCursor,false);
		// The metatable is built last, once all members are in place, with typeof(PlayMakerGUI) as
		// the bound type and MonoBehaviour as its base type.
		createTypeMetatable(l,null, typeof(PlayMakerGUI),typeof(UnityEngine.MonoBehaviour));
	}
}
