/*
 * Exposes members of a PlayMaker Fsm to Lua through SLua, with every function marked as a
 * LuaCSFunction callback and built to one pattern. Instance functions fetch the Fsm from stack
 * slot 1 with checkSelf, read any argument from slot 2, call or access the member, then push true
 * followed by any result and return how many values they pushed. Functions suffixed _s, and the
 * accessors for static members, take no self, so their Fsm argument sits in slot 1 or they read no
 * Fsm at all. Any exception is caught and handed to error instead of escaping the callback.
 */
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;
using SLua;

public partial class Lua_HutongGames_PlayMaker_Fsm : LuaObject
{
	/// <summary>
	/// Forwards the number in slot 2 as the single-precision argument of OnJointBreak. If checkSelf
	/// or checkType throws, the catch block returns through error and OnJointBreak is never
	/// reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnJointBreak(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Single a1;
			checkType(l, 2, out a1);
			self.OnJointBreak(a1);
			// The leading true is the success flag that every function here pushes first, so a
			// call with no result returns the count 1.
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same shape as OnJointBreak, but slot 2 must hold a Joint2D object, which is passed by
	/// reference to the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnJointBreak2D(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Joint2D a1;
			checkType(l, 2, out a1);
			self.OnJointBreak2D(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Takes no argument beyond self, so anything the caller puts after slot 1 is not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnAnimatorMove(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnAnimatorMove();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Passes the integer in slot 2 unchanged to OnAnimatorIK.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnAnimatorIK(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			self.OnAnimatorIK(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Calls OnGUI on the Fsm directly from Lua with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnGUI(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnGUI();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a string from slot 2 and forwards it to DoBreakError.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DoBreakError(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DoBreakError(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Runs OnDestroy on the Fsm whenever Lua calls it. Nothing here prevents a second call on the
	/// same Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDestroy(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnDestroy();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static wrapper, so the Fsm comes from slot 1 rather than through checkSelf. The hit is read
	/// with checkValueType because RaycastHit2D is a struct and is copied out of the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RecordLastRaycastHit2DInfo_s(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm a1;
			checkType(l, 1, out a1);
			UnityEngine.RaycastHit2D a2;
			checkValueType(l, 2, out a2);
			// Hands the Fsm and the hit to the static Fsm method. That method produces no return
			// value, so only the success flag goes back to Lua.
			HutongGames.PlayMaker.Fsm.RecordLastRaycastHit2DInfo(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads the Fsm from slot 1 and returns whatever GetLastRaycastHit2DInfo yields for it. This
	/// is the read side of RecordLastRaycastHit2DInfo_s.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLastRaycastHit2DInfo_s(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm a1;
			checkType(l, 1, out a1);
			var r = HutongGames.PlayMaker.Fsm.GetLastRaycastHit2DInfo(a1);
			// Two values go back to Lua, the success flag and the result, which is why this
			// returns 2.
			pushValue(l, true);
			pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns the Fsm that NewTempFsm creates as the second return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int NewTempFsm_s(IntPtr l)
	{
		try
		{
			var r = HutongGames.PlayMaker.Fsm.NewTempFsm();
			pushValue(l, true);
			pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns only the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEventDataSentByInfo_s(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm.SetEventDataSentByInfo();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static call with the Fsm in slot 1. The label string comes back as the second return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFullFsmLabel_s(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm a1;
			checkType(l, 1, out a1);
			var r = HutongGames.PlayMaker.Fsm.GetFullFsmLabel(a1);
			pushValue(l, true);
			pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads both the Fsm from slot 1 and the FsmState from slot 2. The index that GetStateIndex
	/// computes is returned after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetStateIndex_s(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm a1;
			checkType(l, 1, out a1);
			HutongGames.PlayMaker.FsmState a2;
			checkType(l, 2, out a2);
			var r = HutongGames.PlayMaker.Fsm.GetStateIndex(a1, a2);
			pushValue(l, true);
			pushValue(l, r);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// No Fsm is read. The property always yields the literal 2 written here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_CurrentDataVersion(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, 2);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Like get_CurrentDataVersion, this pushes the fixed literal 1000 without touching any Fsm
	/// instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DefaultMaxLoops(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, 1000);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads the static Fsm.EventData, so the result does not depend on which Fsm the caller holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EventData(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, HutongGames.PlayMaker.Fsm.EventData);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// The new value is read from slot 2, the same slot the instance setters use, and slot 1 is not
	/// read. Because EventData is static, the assignment is seen by every caller of get_EventData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EventData(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.FsmEventData v;
			checkType(l, 2, out v);
			HutongGames.PlayMaker.Fsm.EventData = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// checkDelegate reads the Lua function in slot 2 and returns an operation code. 0 replaces the
	/// handler list, 1 adds the handler, and 2 removes it. Any other code leaves OnOutputEvent
	/// unchanged but still reports success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnOutputEvent(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Action<HutongGames.PlayMaker.FsmEvent> v;
			int op = checkDelegate(l, 2, out v);
			// With op 0, any handlers attached earlier, whether from C# or Lua, are dropped,
			// because the delegate is overwritten rather than combined.
			if (op == 0)
				self.OnOutputEvent = v;
			else if (op == 1)
				self.OnOutputEvent += v;
			else if (op == 2)
				self.OnOutputEvent -= v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads setDirty from the Fsm in slot 1. The getters here return 2 values and the setters
	/// return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_setDirty(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.setDirty);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Writes the boolean from slot 2 into setDirty. A failed type check throws before the
	/// assignment, so the field keeps its old value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_setDirty(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.setDirty = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Pushes the ExposedEvents list object itself onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ExposedEvents(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ExposedEvents);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Replaces the whole ExposedEvents reference with the list read from slot 2, rather than
	/// editing its entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ExposedEvents(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Collections.Generic.List<HutongGames.PlayMaker.FsmEvent> v;
			checkType(l, 2, out v);
			self.ExposedEvents = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Pushes the OutputEvents list object held by the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OutputEvents(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.OutputEvents);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Same replace-the-reference behaviour as set_ExposedEvents, applied to OutputEvents.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OutputEvents(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Collections.Generic.List<HutongGames.PlayMaker.FsmEvent> v;
			checkType(l, 2, out v);
			self.OutputEvents = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads the RestartOnEnable flag from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_RestartOnEnable(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.RestartOnEnable);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in RestartOnEnable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_RestartOnEnable(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.RestartOnEnable = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads ResetVariablesOnEnable from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ResetVariablesOnEnable(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ResetVariablesOnEnable);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in ResetVariablesOnEnable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ResetVariablesOnEnable(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.ResetVariablesOnEnable = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads EnableDebugFlow from the Fsm in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EnableDebugFlow(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.EnableDebugFlow);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in EnableDebugFlow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EnableDebugFlow(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.EnableDebugFlow = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads EnableBreakpoints from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EnableBreakpoints(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.EnableBreakpoints);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in EnableBreakpoints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EnableBreakpoints(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.EnableBreakpoints = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads StepFrame from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_StepFrame(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.StepFrame);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in StepFrame.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_StepFrame(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.StepFrame = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Uses the same operation codes as set_OnOutputEvent, here for StateChanged: 0 assigns, 1
	/// adds, 2 removes, and any other code changes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_StateChanged(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Action<HutongGames.PlayMaker.FsmState> v;
			int op = checkDelegate(l, 2, out v);
			if (op == 0)
				self.StateChanged = v;
			else if (op == 1)
				self.StateChanged += v;
			else if (op == 2)
				self.StateChanged -= v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Static accessor, so no self is checked. It pushes the collection held by Fsm.FsmList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FsmList(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, HutongGames.PlayMaker.Fsm.FsmList);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Static accessor like get_FsmList. It pushes Fsm.SortedFsmList without checking any instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SortedFsmList(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, HutongGames.PlayMaker.Fsm.SortedFsmList);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads ManualUpdate from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ManualUpdate(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ManualUpdate);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in ManualUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ManualUpdate(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.ManualUpdate = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads KeepDelayedEventsOnStateExit from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_KeepDelayedEventsOnStateExit(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.KeepDelayedEventsOnStateExit);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in KeepDelayedEventsOnStateExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_KeepDelayedEventsOnStateExit(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.KeepDelayedEventsOnStateExit = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Reads Preprocessed from the Fsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Preprocessed(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Preprocessed);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Stores the boolean from slot 2 in Preprocessed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Preprocessed(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.Preprocessed = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Only a getter is bound for Host, so Lua can read this property but not assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Host(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Host);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes the value of the Password member as it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Password(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Password);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes the Locked value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Locked(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Locked);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Read-only from Lua. It pushes the Template object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Template(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Template);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes IsSubFsm.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsSubFsm(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.IsSubFsm);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes the RootFsm object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_RootFsm(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.RootFsm);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes the SubFsmList collection.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SubFsmList(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.SubFsmList);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	/// <summary>
	/// Read-only from Lua. It pushes the DefaultVariableValues object as the second return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DefaultVariableValues(IntPtr l)
	{
		try
		{
			HutongGames.PlayMaker.Fsm self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.DefaultVariableValues);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
}
