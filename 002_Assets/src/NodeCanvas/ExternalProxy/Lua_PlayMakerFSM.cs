/// <summary>
/// Exposes PlayMakerFSM to Lua through SLua, with one static callback per method, property or
/// event. Each instance callback takes its receiver from the Lua stack with checkSelf and its
/// arguments from slot 2 onward. Static callbacks read their arguments from slot 1, call the C#
/// member, and push true followed by any result. The int each callback returns is the number of
/// values it pushed, so Lua receives a success flag before the real result. Any exception is caught
/// and its handling left to error. reg must run before Lua can reach any of these callbacks,
/// because it builds the type table, adds every callback and then creates the metatable.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_PlayMakerFSM : SLua.LuaObject
{
	/// <summary>
	/// Sets the pattern that the other no-argument instance methods repeat: call the method, push
	/// only the success flag, and report one return value.
	/// </summary>
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ShowFullFsmInspector(System.IntPtr l)
	{
		try
		{
			// checkSelf reads the receiver, and the cast throws InvalidCastException if the value
			// is some other type. A null receiver makes the next call throw
			// NullReferenceException, and both exceptions end in the catch below.
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.ShowFullFsmInspector();
			// The flag true is the only value pushed because the wrapped method returns nothing,
			// which matches the 1 returned next.
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Reset(System.IntPtr l)
	{
		try
		{
			// Same receiver lookup as in ShowFullFsmInspector, so a wrong or null receiver ends in
			// the catch rather than reaching Reset.
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.Reset();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Preprocess(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.Preprocess();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddEventHandlerComponents(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.AddEventHandlerComponents();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetFsmTemplate(System.IntPtr l)
	{
		try
		{
			// The receiver sits in slot 1, so the first real argument is read from slot 2.
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			FsmTemplate a1;
			// The generic checkType converts the Lua value in slot 2 to a FsmTemplate, and a
			// failed conversion ends in the catch without calling SetFsmTemplate.
			checkType<FsmTemplate>(l, 2, out a1);
			self.SetFsmTemplate(a1);
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DoCoroutine(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			System.Collections.IEnumerator a1;
			checkType<System.Collections.IEnumerator>(l, 2, out a1);
			// The enumerator comes back from the wrapped call and is handed to Lua as a second
			// value, with nothing here running it.
			System.Collections.IEnumerator ret = self.DoCoroutine(a1);
			pushValue(l, true);
			pushValue(l, ret);
			// There are two results, the flag pushed first and the enumerator pushed second.
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetState(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			System.String a1;
			// Strings use the non-generic checkType overload and are also read from slot 2, after
			// the receiver.
			checkType(l, 2, out a1);
			self.SetState(a1);
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ChangeState(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			HutongGames.PlayMaker.FsmEvent a1;
			// The FsmEvent in slot 2 must convert through the generic checkType before ChangeState
			// runs.
			checkType<HutongGames.PlayMaker.FsmEvent>(l, 2, out a1);
			self.ChangeState(a1);
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendEvent(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			System.String a1;
			// The event name is read from slot 2 and passed to SendEvent unchanged.
			checkType(l, 2, out a1);
			self.SendEvent(a1);
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnBeforeSerialize(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.OnBeforeSerialize();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnAfterDeserialize(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			self.OnAfterDeserialize();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindFsmOnGameObject_s(System.IntPtr l)
	{
		try
		{
			// There is no receiver for this static call, so the GameObject is in slot 1 and the
			// name is in slot 2.
			UnityEngine.GameObject a1;
			checkType(l, 1, out a1);
			System.String a2;
			checkType(l, 2, out a2);
			PlayMakerFSM ret = PlayMakerFSM.FindFsmOnGameObject(a1, a2);
			pushValue(l, true);
			// The found PlayMakerFSM is pushed as a second value after the flag, including when
			// the call returns null.
			pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitInEditor_s(System.IntPtr l)
	{
		try
		{
			// Static and taking no arguments, so nothing is read from the stack before the call.
			PlayMakerFSM.InitInEditor();
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetEventHandlerComponent_s(System.IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l, 1, out a1);
			// The type argument is fixed to PlayMakerProxyBase, so Lua cannot ask for any other
			// handler type and always gets the result typed as this base.
			PlayMakerProxyBase ret = PlayMakerFSM.GetEventHandlerComponent<PlayMakerProxyBase>(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BroadcastEvent_s(System.IntPtr l)
	{
		try
		{
			// argc is the number of values on the stack, and matchType uses it to check slot 1
			// against each overload in turn.
			int argc = SLua.LuaDLL.lua_gettop(l);
			// The string overload is tried first, so a call such as BroadcastEvent_s("X") takes
			// this branch and never reaches the FsmEvent check.
			if (matchType(l, argc, 1, typeof(System.String)))
			{
				System.String a1;
				checkType(l, 1, out a1);
				PlayMakerFSM.BroadcastEvent(a1);
				pushValue(l, true);
				return 1;
			}
			else if (matchType(l, argc, 1, typeof(HutongGames.PlayMaker.FsmEvent)))
			{
				HutongGames.PlayMaker.FsmEvent a1;
				checkType<HutongGames.PlayMaker.FsmEvent>(l, 1, out a1);
				PlayMakerFSM.BroadcastEvent(a1);
				pushValue(l, true);
				return 1;
			}
			// When neither overload matches, the callback pushes false and a message and reports
			// two values, and nothing is thrown.
			pushValue (l,false);
			SLua.LuaDLL.lua_pushstring(l, "No matched override function BroadcastEvent to call");
			return 2;
		}
		catch(System.Exception e)
		{ 
			return error(l,e); 
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnSettingChanged(System.IntPtr l)
	{
		// op starts at -1 so it holds a defined value before checkDelegate assigns it inside the
		// try.
		int op = -1;
		try
		{
			System.Action<System.String> v;
			// checkDelegate reads the handler from slot 2 and returns an op code, where 0 replaces
			// the event, 1 adds the handler and 2 removes it.
			op = checkDelegate(l, 2, out v);
			if (op == 0)
			{
				// Plain assignment drops every handler attached before, including any added from
				// C#.
				PlayMakerFSM.OnSettingChanged = v;
			}
			else if (op == 1)
			{
				PlayMakerFSM.OnSettingChanged += v;
			}
			else if (op == 2)
			{
				PlayMakerFSM.OnSettingChanged -= v;
			}
			// Any op other than 0, 1 or 2 leaves the event unchanged but still pushes true.
			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}

	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ApplicationIsQuitting(System.IntPtr l)
	{
		try
		{
			// This static getter reads no receiver, and the current value follows the flag as a
			// second result.
			pushValue(l, true);
			pushValue(l, PlayMakerFSM.ApplicationIsQuitting);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ApplicationIsQuitting(System.IntPtr l)
	{
		try
		{

			bool v;
			// The new value is read from slot 2, the same slot an instance setter uses.
			checkType(l, 2, out v);
			PlayMakerFSM.ApplicationIsQuitting = v;

			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}

	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnReset(System.IntPtr l)
	{
		int op = -1;
		try
		{
			// OnReset is an instance event, so the receiver must be resolved before the delegate
			// can be attached.
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			System.Action v;
			// The same op codes as set_OnSettingChanged apply, but they act on this one FSM's
			// event.
			op = checkDelegate(l, 2, out v);
			if (op == 0)
			{
				self.OnReset = v;
			}
			else if (op == 1)
			{
				self.OnReset += v;
			}
			else if (op == 2)
			{
				self.OnReset -= v;
			}
		
			// The flag is pushed even when op matched no branch and nothing changed.
			pushValue(l,true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}

	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnValidated(System.IntPtr l)
	{
		int op = -1;
		try
		{
			PlayMakerFSM self = (PlayMakerFSM)checkSelf(l);
			System.Action v;
			// op selects assign, add or remove on this instance's OnValidated, following the
			// scheme in set_OnReset.
			op = checkDelegate(l, 2, out v);
			if (op == 0)
			{
				self.OnValidated = v;
			}
			else if (op == 1)
			{
				self.OnValidated += v;
			}
			else if (op == 2)
			{
				self.OnValidated -= v;
			}
		
			// As in the other event setters, an op outside 0 to 2 still reports success.
			pushValue(l,true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}

	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_VersionNotes(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Read-only static text, pushed as the second value after the flag.
			pushValue(l, PlayMakerFSM.VersionNotes);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_VersionLabel(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Same shape as get_VersionNotes, reading the static VersionLabel instead.
			pushValue(l, PlayMakerFSM.VersionLabel);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmList(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// The FsmList value is pushed exactly as the static property returns it.
			pushValue(l, PlayMakerFSM.FsmList);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsMainThread(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// The static IsMainThread value is pushed as the second result.
			pushValue(l, PlayMakerFSM.IsMainThread);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_NotMainThread(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// NotMainThread is read on its own rather than derived from IsMainThread here.
			pushValue(l, PlayMakerFSM.NotMainThread);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmTemplate(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// There is no matching setter, and templates are changed through the SetFsmTemplate
			// method callback instead.
			pushValue(l,self.FsmTemplate);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DrawGizmos(System.IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// DrawGizmos is static, so it needs no receiver.
			pushValue(l, PlayMakerFSM.DrawGizmos);
			return 2;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DrawGizmos(System.IntPtr l)
	{
		try
		{

			bool v;
			checkType(l, 2, out v);
			// Assigning the static flag affects every PlayMakerFSM, not only one instance.
			PlayMakerFSM.DrawGizmos = v;

			pushValue(l, true);
			return 1;
		}
		catch (System.Exception e)
		{
			return error(l, e);
		}

	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Fsm(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The cast to object makes the compiler pick the object overload of pushValue.
			pushValue(l,(object)self.Fsm);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Fsm(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			HutongGames.PlayMaker.Fsm v;
			// The replacement Fsm must convert from slot 2, and a failed conversion ends in the
			// catch without assigning.
			checkType<HutongGames.PlayMaker.Fsm>(l,2,out v);
			self.Fsm=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmName(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The receiver's name follows the success flag.
			pushValue(l,self.FsmName);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_FsmName(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// The string from slot 2 is assigned directly, with no check here.
			self.FsmName=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmDescription(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The description is pushed as the second value.
			pushValue(l,self.FsmDescription);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_FsmDescription(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Same assignment pattern as set_FsmName, applied to the description.
			self.FsmDescription=v;
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Active(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// Active has no setter registered, so it is read-only from Lua.
			pushValue(l,self.Active);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ActiveStateName(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// ActiveStateName is read-only, and states change through SetState or ChangeState.
			pushValue(l,self.ActiveStateName);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmStates(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// FsmStates is pushed as the second value, and Lua gets no setter for it.
			pushValue(l,self.FsmStates);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmEvents(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The events collection follows the flag, and like FsmStates it is read-only.
			pushValue(l,self.FsmEvents);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmGlobalTransitions(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The global transitions are passed back as one value after the flag.
			pushValue(l,self.FsmGlobalTransitions);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmVariables(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// The variables collection is pushed as one value after the flag.
			pushValue(l,self.FsmVariables);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_UsesTemplate(System.IntPtr l)
	{
		try
		{
			PlayMakerFSM self=(PlayMakerFSM)checkSelf(l);
			pushValue(l,true);
			// UsesTemplate is read-only and has no matching setter.
			pushValue(l,self.UsesTemplate);
			return 2;
		}
		catch(System.Exception e) 
		{
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(System.IntPtr l)
	{
		// The Lua-side type name is set here, and each member added below goes into this table.
		getTypeTable(l,"PlayMakerFSM");
		// Method callbacks are added without an explicit name, unlike the properties further down.
		addMember(l,ShowFullFsmInspector);
		addMember(l,Reset);
		addMember(l,Preprocess);
		addMember(l,AddEventHandlerComponents);
		addMember(l,SetFsmTemplate);
		addMember(l,DoCoroutine);
		addMember(l,SetState);
		addMember(l,ChangeState);
		addMember(l,SendEvent);
		addMember(l,OnBeforeSerialize);
		addMember(l,OnAfterDeserialize);
		addMember(l,FindFsmOnGameObject_s);
		addMember(l,InitInEditor_s);
		addMember(l,GetEventHandlerComponent_s);
		addMember(l,BroadcastEvent_s);
		// Arguments are name, getter, setter and a flag. The flag is true exactly for members read
		// through self and false for static ones. A null getter, as used for every event here,
		// makes the member write-only from Lua.
		addMember(l,"OnSettingChanged",null,set_OnSettingChanged,false);
		addMember(l,"ApplicationIsQuitting",get_ApplicationIsQuitting,set_ApplicationIsQuitting,false);
		addMember(l,"OnReset",null,set_OnReset,true);
		addMember(l,"OnValidated",null,set_OnValidated,true);
		addMember(l,"VersionNotes",get_VersionNotes,null,false);
		addMember(l,"VersionLabel",get_VersionLabel,null,false);
		addMember(l,"FsmList",get_FsmList,null,false);
		addMember(l,"IsMainThread",get_IsMainThread,null,false);
		addMember(l,"NotMainThread",get_NotMainThread,null,false);
		addMember(l,"FsmTemplate",get_FsmTemplate,null,true);
		addMember(l,"DrawGizmos",get_DrawGizmos,set_DrawGizmos,false);
		addMember(l,"Fsm",get_Fsm,set_Fsm,true);
		addMember(l,"FsmName",get_FsmName,set_FsmName,true);
		addMember(l,"FsmDescription",get_FsmDescription,set_FsmDescription,true);
		addMember(l,"Active",get_Active,null,true);
		addMember(l,"ActiveStateName",get_ActiveStateName,null,true);
		addMember(l,"FsmStates",get_FsmStates,null,true);
		addMember(l,"FsmEvents",get_FsmEvents,null,true);
		addMember(l,"FsmGlobalTransitions",get_FsmGlobalTransitions,null,true);
		addMember(l,"FsmVariables",get_FsmVariables,null,true);
		addMember(l,"UsesTemplate",get_UsesTemplate,null,true);
		// Runs after all addMember calls and links the table to typeof(PlayMakerFSM), passing
		// MonoBehaviour as the base type.
		createTypeMetatable(l,null, typeof(PlayMakerFSM),typeof(UnityEngine.MonoBehaviour));
	}
}
