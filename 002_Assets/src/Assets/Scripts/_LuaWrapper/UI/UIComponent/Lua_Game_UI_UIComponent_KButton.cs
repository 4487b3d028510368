/*
 * Exposes the members of Game.UI.UIComponent.KButton to Lua scripts through SLua, with one static
 * LuaCSFunction per method or property accessor. Each function reads the target object from stack
 * slot 1 and any arguments from slot 2 onward. It then calls the C# member, pushes true as a
 * status flag followed by any result, and returns how many values it pushed. A thrown exception
 * goes to error instead. reg must run while a Lua state is being set up: it gathers every function
 * into the KButton type table and links that table to the UnityEngine.UI.Button metatable.
 */
using System;
using SLua;
using Object = UnityEngine.Object;

/// <summary>
/// The Preserve attributes here and on each member keep these functions from being stripped by
/// Unity. Nothing in C# calls them by name; they are reached only through delegates stored by reg.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Game_UI_UIComponent_KButton : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a LuaCSFunction that native Lua code calls back
	/// into. Every wrapper below takes just the lua_State pointer and exchanges all data on the Lua
	/// stack.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerUp(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// Slot 1 holds the KButton instance that checkSelf read, so the first real argument is
			// in slot 2. The call that follows casts self to Selectable. If KButton declares its
			// own member with this name without overriding, the Selectable version is the one that
			// runs.
			checkType(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerUp(a1);
			// Returning 1 tells Lua that one value, the true status, is on the stack. A void
			// method gives Lua nothing else.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Any exception, including a failed cast of slot 1 to KButton, ends here. The value
			// that error returns becomes this function's return count.
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerClick(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			// Unlike the other pointer handlers, click calls KButton's own OnPointerClick directly
			// with no cast to Selectable.
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PassPointEvent(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			UnityEngine.EventSystems.ExecuteEvents.EventFunction<UnityEngine.EventSystems.IEventSystemHandler> a2;
			// Argument 3 has to be something checkDelegate can turn into an
			// ExecuteEvents.EventFunction over IEventSystemHandler. The generic parameter is fixed
			// here, so Lua cannot choose a narrower handler interface.
			checkDelegate(l,3,out a2);
			// The pointer data from slot 2 and the delegate from slot 3 are passed through
			// together.
			self.PassPointEvent<UnityEngine.EventSystems.IEventSystemHandler>(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerDown(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerEnter(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPointerExit(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			((UnityEngine.UI.Selectable)self).OnPointerExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			// Whatever AddClickListener returns is pushed back to Lua unchanged, after the true
			// status flag. That is why the function reports two values. The other Add…Listener
			// wrappers follow the same two-value pattern.
			var ret=self.AddClickListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickBeginListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			var ret=self.AddClickBeginListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickEndListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			var ret=self.AddClickEndListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickEnterListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			var ret=self.AddClickEnterListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickExitListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			var ret=self.AddClickExitListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClickEndWithPosListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			// This registers the listener variant that carries a position. Lua sees its return
			// value just as it sees the other Add…Listener results.
			var ret=self.AddClickEndWithPosListener();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanUpAllListener(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			// CleanUpAllListener takes no arguments and returns nothing, so only the status flag
			// is pushed.
			self.CleanUpAllListener();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChild(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.String a1;
			// Slot 2 is read as a string and passed to GetChild. The result is pushed as returned,
			// even when it is null.
			checkType(l,2,out a1);
			var ret=self.GetChild(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildComponent(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The generic type is fixed to UnityEngine.Component, so Lua cannot ask for a specific
			// component type. The result comes back typed as Component, whatever the method finds
			// under the name.
			var ret=self.GetChildComponent<UnityEngine.Component>(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChildComponent(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// AddChildComponent is likewise fixed to Component, so Lua cannot choose which
			// component type is added under the child name.
			var ret=self.AddChildComponent<UnityEngine.Component>(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			// This reads the lower-case pressure member. It is separate from the read-only
			// Pressure exposed further down.
			pushValue(l,self.pressure);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.Single v;
			// The new value must be readable from slot 2 as a float. The assignment that follows
			// is the only effect, and only the status is returned.
			checkType(l,2,out v);
			self.pressure=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maximumPossiblePressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maximumPossiblePressure);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maximumPossiblePressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// maximumPossiblePressure is writable from Lua like pressure. Its upper-case
			// counterpart is registered without a setter.
			self.maximumPossiblePressure=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onPointerUp(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			// The onPointerUp object is pushed as it is, so Lua works with the same instance the
			// button holds. Lua can call into it but cannot replace it, because reg gives it no
			// setter.
			pushValue(l,self.onPointerUp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onPointerDown(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onPointerDown);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onPointerEnter(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onPointerEnter);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onPointerExit(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onPointerExit);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onClick(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			// onClick is read-only from Lua in the same way as the four pointer event objects
			// above.
			pushValue(l,self.onClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ClickEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// ClickEventId is the only event id with a setter. The Begin, End, Enter, Exit and Pos
			// ids are get-only from Lua.
			self.ClickEventId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			// Pressure is the upper-case, get-only view. Lua scripts change the value through the
			// lower-case pressure member instead.
			pushValue(l,self.Pressure);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MaximumPossiblePressure(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MaximumPossiblePressure);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickBeginEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickBeginEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickEndEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickEndEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickEnterEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickEnterEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickExitEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickExitEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickPosEventId(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ClickPosEventId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PassEvent(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.PassEvent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PassEvent(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// PassEvent is read from slot 2 as a bool and assigned with no further checks.
			self.PassEvent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Label(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Label);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Visible(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Visible);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Visible(IntPtr l) {
		try {
			Game.UI.UIComponent.KButton self=(Game.UI.UIComponent.KButton)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Visible is set from a Lua boolean in slot 2. The getter above pushes its current
			// value.
			self.Visible=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable has to come first: each addMember call after it writes into the table it
		// prepares. createTypeMetatable at the end finishes the type, so adding members after that
		// call would be out of order.
		getTypeTable(l,"Game.UI.UIComponent.KButton");
		// The methods are registered by delegate alone, so each one appears in Lua under its C#
		// method name.
		addMember(l,OnPointerUp);
		addMember(l,OnPointerClick);
		addMember(l,PassPointEvent);
		addMember(l,OnPointerDown);
		addMember(l,OnPointerEnter);
		addMember(l,OnPointerExit);
		addMember(l,AddClickListener);
		addMember(l,AddClickBeginListener);
		addMember(l,AddClickEndListener);
		addMember(l,AddClickEnterListener);
		addMember(l,AddClickExitListener);
		addMember(l,AddClickEndWithPosListener);
		addMember(l,CleanUpAllListener);
		addMember(l,GetChild);
		addMember(l,GetChildComponent);
		addMember(l,AddChildComponent);
		// The property form of addMember takes a Lua name, a getter, and a setter. The trailing
		// true registers the member on instances rather than on the type itself.
		addMember(l,"pressure",get_pressure,set_pressure,true);
		addMember(l,"maximumPossiblePressure",get_maximumPossiblePressure,set_maximumPossiblePressure,true);
		// A null setter leaves the member read-only from Lua. That applies to the event objects,
		// the upper-case pressure values, most event ids, and Label.
		addMember(l,"onPointerUp",get_onPointerUp,null,true);
		addMember(l,"onPointerDown",get_onPointerDown,null,true);
		addMember(l,"onPointerEnter",get_onPointerEnter,null,true);
		addMember(l,"onPointerExit",get_onPointerExit,null,true);
		addMember(l,"onClick",get_onClick,null,true);
		addMember(l,"ClickEventId",get_ClickEventId,set_ClickEventId,true);
		addMember(l,"Pressure",get_Pressure,null,true);
		addMember(l,"MaximumPossiblePressure",get_MaximumPossiblePressure,null,true);
		addMember(l,"ClickBeginEventId",get_ClickBeginEventId,null,true);
		addMember(l,"ClickEndEventId",get_ClickEndEventId,null,true);
		addMember(l,"ClickEnterEventId",get_ClickEnterEventId,null,true);
		addMember(l,"ClickExitEventId",get_ClickExitEventId,null,true);
		addMember(l,"ClickPosEventId",get_ClickPosEventId,null,true);
		addMember(l,"PassEvent",get_PassEvent,set_PassEvent,true);
		addMember(l,"Label",get_Label,null,true);
		addMember(l,"Visible",get_Visible,set_Visible,true);
		// Passing typeof(UnityEngine.UI.Button) as the parent type links this metatable to the
		// Button wrapper. Members not listed above are then looked up there.
		createTypeMetatable(l,null, typeof(Game.UI.UIComponent.KButton),typeof(UnityEngine.UI.Button));
	}
}
