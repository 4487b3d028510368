/*
 * Exposes the members of HutongGames.PlayMaker.Fsm to Lua through SLua, with one static callback
 * for the constructor, each method and each property accessor. Every callback follows the same
 * path. It reads the Fsm receiver from stack index 1 with checkSelf and converts the remaining
 * values from index 2 with checkType or checkArray. It then calls the Fsm member, pushes true
 * followed by at most one result, and returns how many values it pushed. Overloaded members choose
 * a branch with matchType, and any exception is handed to error. The callbacks keep no state of
 * their own and impose no call order; any sequencing belongs to Fsm itself.
 */
using System;
using SLua;
public partial class Lua_HutongGames_PlayMaker_Fsm : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks this static method so that native Lua can call it on AOT builds.
	/// Preserve keeps Unity's code stripping from removing it, because no managed code here calls
	/// these methods directly. Every wrapper below carries the same two attributes for the same
	/// reasons.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		// The whole body sits inside try, so a failure in argument conversion or in the Fsm
		// constructor becomes a Lua error through error(l,e) instead of an exception escaping the
		// callback.
		try {
			// argc counts every value on the Lua stack. Index 1 is never read as a constructor
			// argument here, so argc==1 means the caller supplied no arguments of its own.
			int argc = LuaDLL.lua_gettop(l);
			HutongGames.PlayMaker.Fsm o;
			// Example: a Lua call with no arguments leaves argc at 1, takes this branch and builds
			// a default Fsm. A call that passes an Fsm and an FsmVariables fails this test and is
			// handled by the matchType test below.
			if(argc==1){
				o=new HutongGames.PlayMaker.Fsm();
				// The success flag is pushed before the new object, and returning 2 hands both
				// values back to Lua, so the caller receives the pair (true, fsm) in that order.
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.Fsm),typeof(HutongGames.PlayMaker.FsmVariables))){
				HutongGames.PlayMaker.Fsm a1;
				// The arguments are converted in the same order as the constructor's parameters:
				// index 2 becomes a1 (the Fsm) and index 3 becomes a2 (the variables).
				checkType<HutongGames.PlayMaker.Fsm>(l,2,out a1);
				HutongGames.PlayMaker.FsmVariables a2;
				checkType<HutongGames.PlayMaker.FsmVariables>(l,3,out a2);
				o=new HutongGames.PlayMaker.Fsm(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			// This line is reached when neither signature matches, for example when a single
			// string is passed. The overloaded method wrappers further down return false plus a
			// message instead, but the constructor reports the failure through error.
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			// The count that error returns is passed straight back to Lua as this callback's
			// result.
			return error(l,e);
		}
	}
	/// <summary>
	/// Calls ClearOutputFlags on the receiver and takes nothing beyond it. Extra Lua arguments are
	/// neither checked nor read, so they are silently ignored; the same holds for every wrapper
	/// that reads only checkSelf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearOutputFlags(IntPtr l) {
		try {
			// checkSelf reads the receiver from stack index 1. If the object it returns is not an
			// Fsm, the explicit cast throws, and the catch turns that into a Lua error.
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.ClearOutputFlags();
			// Wrappers around void members push only the true flag and return 1, so Lua gets a
			// single value confirming that the call ran without throwing.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error(l,e) receives the exception whatever its source, whether argument conversion
			// or the Fsm member itself.
			return error(l,e);
		}
	}
	/// <summary>
	/// Value-returning members such as GetOutputVariables share one shape. They push true and then
	/// the member's result, and they return 2, so Lua reads the status first and the data second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetOutputVariables(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			var ret=self.GetOutputVariables();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetOutputVariableNames(IntPtr l) {
		try {
			// Same two-value shape as GetOutputVariables: the names collection comes back to Lua
			// as the second value after true.
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			var ret=self.GetOutputVariableNames();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Replaces the output variable set from a Lua-side array. The array is the only argument, and
	/// it is read from index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetOutputVariables(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.NamedVariable[] a1;
			// checkArray converts the Lua value at index 2 into a NamedVariable array before the
			// call. If that conversion throws, SetOutputVariables is never reached and the Fsm is
			// left unchanged by this wrapper.
			checkArray(l,2,out a1);
			self.SetOutputVariables(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Forwards SanityCheckOutputIndices with no arguments. The wrapper inspects nothing and
	/// returns only the success flag, so any outcome of the check has to be read through other
	/// accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SanityCheckOutputIndices(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.SanityCheckOutputIndices();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Lock and Unlock each read a single string from index 2 and pass it through untouched. The
	/// wrapper does not itself pair or track the two calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Lock(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			// The key is converted as System.String, so the Lua value at index 2 goes through
			// SLua's string conversion before Lock sees it.
			checkType(l,2,out a1);
			self.Lock(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Unlock(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Mirrors Lock: the same single-string argument is read from index 2, and only the
			// success flag comes back.
			self.Unlock(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// KillDelayedEvents and ClearDelayedEvents (further down) are both exposed as separate
	/// no-argument calls. The wrappers do not relate them; each simply forwards to its own Fsm
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int KillDelayedEvents(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.KillDelayedEvents();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ForcePreprocess(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// Forwards with no arguments. ForcePreprocess differs from Preprocess below, which
			// also needs a MonoBehaviour at index 2.
			self.ForcePreprocess();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds a sub-FSM from a template taken from index 2. The object CreateSubFsm returns is
	/// handed back to Lua as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CreateSubFsm(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			FsmTemplate a1;
			// The template is read with checkType<FsmTemplate>, so the Lua value must convert to
			// that type before CreateSubFsm is called.
			checkType<FsmTemplate>(l,2,out a1);
			var ret=self.CreateSubFsm(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CheckIfDirty(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// Forwards CheckIfDirty and discards nothing, because the method returns no value; Lua
			// receives only true.
			self.CheckIfDirty();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reset, Preprocess and Init all take a MonoBehaviour from index 2 and pass it on unchanged.
	/// The wrapper does not check where that component lives, so the component Lua supplies is used
	/// exactly as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Reset(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.MonoBehaviour a1;
			checkType<UnityEngine.MonoBehaviour>(l,2,out a1);
			self.Reset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdateDataVersion(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// UpdateDataVersion takes no arguments. The stored number itself can be read or
			// written through get_DataVersion and set_DataVersion near the end of the class.
			self.UpdateDataVersion();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SaveActions(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// SaveActions and Clear are forwarded with no arguments and report only the success
			// flag.
			self.SaveActions();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Clear(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Preprocess(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.MonoBehaviour a1;
			checkType<UnityEngine.MonoBehaviour>(l,2,out a1);
			// Preprocess receives the MonoBehaviour converted from index 2. A value that cannot be
			// converted to MonoBehaviour is reported through the catch rather than reaching
			// Preprocess.
			self.Preprocess(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Init(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.MonoBehaviour a1;
			checkType<UnityEngine.MonoBehaviour>(l,2,out a1);
			// Init follows the same single-MonoBehaviour pattern as Reset and Preprocess.
			// Reinitialize below takes no component at all.
			self.Init(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Reinitialize(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// Reinitialize reads only the receiver, so the Fsm keeps whatever owner it already has
			// as far as this wrapper is concerned.
			self.Reinitialize();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// InitStates, InitData, InitEvents and InitInEditor are exposed as separate calls. This class
	/// runs none of them on its own, so the Lua caller decides whether and in what order they run.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitStates(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.InitStates();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitData(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.InitData();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitEvents(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.InitEvents();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int InitInEditor(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.InitInEditor();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// OnEnable and OnDisable are plain forwards. They run when Lua calls them, independently of
	/// any MonoBehaviour enable or disable message Unity may send.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEnable(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SaveDefaultVariableValues(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// SaveDefaultVariableValues and ResetVariableValues are separate forwards with no
			// arguments. Each runs exactly once per Lua call, and neither wrapper calls the other.
			self.SaveDefaultVariableValues();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResetVariableValues(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.ResetVariableValues();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Start, Update, FixedUpdate and LateUpdate run at the moment of the Lua call. Nothing here
	/// ties them to Unity's frame loop, so calling Update from Lua runs it in addition to any
	/// update driven elsewhere.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Start(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.Start();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Update(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdateDelayedEvents(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// UpdateDelayedEvents is forwarded on its own, so Lua can run it separately from
			// Update.
			self.UpdateDelayedEvents();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearDelayedEvents(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.ClearDelayedEvents();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FixedUpdate(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.FixedUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LateUpdate(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.LateUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDisable(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// SendDisableEvent and Stop are forwards with no arguments that return only the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendDisableEvent(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.SendDisableEvent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Stop(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns (true, bool). The first value only says the call did not throw, so an event that
	/// does not exist still yields true first, and the answer is in the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HasEvent(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.HasEvent(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ProcessEvent needs both values: an FsmEvent at index 2 and an FsmEventData at index 3, read
	/// in that order with no overload test.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ProcessEvent(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmEvent a1;
			checkType<HutongGames.PlayMaker.FsmEvent>(l,2,out a1);
			HutongGames.PlayMaker.FsmEventData a2;
			checkType<HutongGames.PlayMaker.FsmEventData>(l,3,out a2);
			self.ProcessEvent(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Event(IntPtr l) {
		try {
			// Four Event overloads share this entry. The branches are tried top to bottom and the
			// first whose types match wins, so their order decides which overload runs when a
			// value could fit more than one signature.
			int argc = LuaDLL.lua_gettop(l);
			// Example: fsm:Event(evt) with an FsmEvent at index 2 takes this branch.
			// fsm:Event("Go") fails here and lands in the string branch next.
			if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEvent))){
				// In each branch the receiver is read only after matchType succeeds, so a call
				// whose arguments fit no branch never reaches checkSelf.
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEvent a1;
				checkType<HutongGames.PlayMaker.FsmEvent>(l,2,out a1);
				self.Event(a1);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.Event(a1);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEventTarget),typeof(System.String))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEventTarget a1;
				checkType<HutongGames.PlayMaker.FsmEventTarget>(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				self.Event(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEventTarget),typeof(HutongGames.PlayMaker.FsmEvent))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEventTarget a1;
				checkType<HutongGames.PlayMaker.FsmEventTarget>(l,2,out a1);
				HutongGames.PlayMaker.FsmEvent a2;
				checkType<HutongGames.PlayMaker.FsmEvent>(l,3,out a2);
				self.Event(a1,a2);
				pushValue(l,true);
				return 1;
			}
			// No branch matched, so Event is not called. Instead of raising a Lua error, the
			// wrapper returns two values, false and a message, and a Lua caller that ignores the
			// first value would not notice the failure.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Event to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DelayedEvent(IntPtr l) {
		try {
			// DelayedEvent has two forms, distinguished by the type at index 2 and by whether a
			// delay sits at index 3 or at index 4.
			int argc = LuaDLL.lua_gettop(l);
			// Example: fsm:DelayedEvent(evt, 1.5) matches here. The Lua number 1.5 is converted to
			// System.Single, so it reaches DelayedEvent as the float 1.5f.
			if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEvent),typeof(System.Single))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEvent a1;
				checkType<HutongGames.PlayMaker.FsmEvent>(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				// The object returned by DelayedEvent is pushed as the second value, so Lua can
				// keep hold of it after the call.
				var ret=self.DelayedEvent(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEventTarget),typeof(HutongGames.PlayMaker.FsmEvent),typeof(System.Single))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEventTarget a1;
				checkType<HutongGames.PlayMaker.FsmEventTarget>(l,2,out a1);
				HutongGames.PlayMaker.FsmEvent a2;
				checkType<HutongGames.PlayMaker.FsmEvent>(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				var ret=self.DelayedEvent(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// Arguments that match neither form produce false and a message rather than a Lua
			// error, in the same way as Event.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function DelayedEvent to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BroadcastEvent(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The event can be given by name (a string) or as an FsmEvent. In both branches the
			// Boolean at index 3 is forwarded unchanged as the second argument.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Boolean))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				self.BroadcastEvent(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HutongGames.PlayMaker.FsmEvent),typeof(System.Boolean))){
				HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
				HutongGames.PlayMaker.FsmEvent a1;
				checkType<HutongGames.PlayMaker.FsmEvent>(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				self.BroadcastEvent(a1,a2);
				pushValue(l,true);
				return 1;
			}
			// Arguments that match neither BroadcastEvent form produce false and a message, and no
			// event is broadcast.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function BroadcastEvent to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BroadcastEventToGameObject(IntPtr l) {
		try {
			// Five arguments are read in fixed order from indices 2 to 6: GameObject, FsmEvent,
			// FsmEventData and two Booleans. There is no matchType test here, so each value goes
			// straight to checkType.
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			HutongGames.PlayMaker.FsmEvent a2;
			checkType<HutongGames.PlayMaker.FsmEvent>(l,3,out a2);
			HutongGames.PlayMaker.FsmEventData a3;
			checkType<HutongGames.PlayMaker.FsmEventData>(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			// The two Booleans are passed in their stack order, so the value at index 5 becomes
			// the fourth argument of the call and the value at index 6 the fifth.
			self.BroadcastEventToGameObject(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendEventToFsmOnGameObject(IntPtr l) {
		try {
			// Indices 2, 3 and 4 hold the target GameObject, a string and the FsmEvent, in that
			// order. No type test runs before checkType converts them.
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			HutongGames.PlayMaker.FsmEvent a3;
			checkType<HutongGames.PlayMaker.FsmEvent>(l,4,out a3);
			self.SendEventToFsmOnGameObject(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns (true, bool) for the state name at index 2. As with HasEvent, true in the first slot
	/// only means the call ran without throwing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HasState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.HasState(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// SetState takes the state's name as a string. SwitchState below takes an FsmState
			// object instead, such as one obtained from GetState or get_States.
			self.SetState(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdateStateChanges(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// UpdateStateChanges is forwarded with no arguments, so Lua alone decides when it runs
			// relative to SetState or SwitchState.
			self.UpdateStateChanges();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SwitchState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmState a1;
			// The state comes from index 2 as an FsmState, and it is converted with
			// checkType<FsmState> before SwitchState is called.
			checkType<HutongGames.PlayMaker.FsmState>(l,2,out a1);
			self.SwitchState(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GotoPreviousState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			// GotoPreviousState and ReEnterState take no arguments. The state they act on is
			// whatever the Fsm holds, which Lua can inspect through get_PreviousActiveState and
			// get_ActiveState.
			self.GotoPreviousState();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReEnterState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.ReEnterState();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSubFsm(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Looks up a sub-FSM by the name at index 2. Whatever GetSubFsm returns is pushed as
			// the second value.
			var ret=self.GetSubFsm(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetOwnerDefaultTarget(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmOwnerDefault a1;
			// The FsmOwnerDefault comes from index 2, and the resolved target that
			// GetOwnerDefaultTarget returns is pushed back after true.
			checkType<HutongGames.PlayMaker.FsmOwnerDefault>(l,2,out a1);
			var ret=self.GetOwnerDefaultTarget(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Looks up a state by the name at index 2. The result can be passed back into
			// SwitchState or GetGlobalTransitionsToState.
			var ret=self.GetState(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindEvent(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// FindEvent also takes a name from index 2 and pushes the found event, which can then
			// be used with the FsmEvent forms of Event, DelayedEvent or BroadcastEvent.
			var ret=self.FindEvent(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CompareTo(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Object a1;
			// The argument is read as System.Object rather than as a specific type. CompareTo's
			// integer result is pushed as the second value.
			checkType(l,2,out a1);
			var ret=self.CompareTo(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetGlobalTransitionsToState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmState a1;
			// Takes an FsmState, not a name, from index 2. The transitions that
			// GetGlobalTransitionsToState returns come back as the second value.
			checkType<HutongGames.PlayMaker.FsmState>(l,2,out a1);
			var ret=self.GetGlobalTransitionsToState(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmObject(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// GetFsmObject and every GetFsm… wrapper down to GetFsmEnum share one shape: a
			// variable name from index 2, and the looked-up variable pushed back after true.
			var ret=self.GetFsmObject(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmMaterial(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmMaterial(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmTexture(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmTexture(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmFloat(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Same lookup shape for float variables. What reaches Lua is the object GetFsmFloat
			// returns, pushed through pushValue.
			var ret=self.GetFsmFloat(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmInt(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmInt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmBool(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Bool variables follow the same name-at-index-2 lookup, and the returned variable
			// object is the second value.
			var ret=self.GetFsmBool(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmString(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmVector2(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmVector2(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmVector3(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Vector3 variables use the same pattern. Only the name is passed in, and the result
			// is pushed as returned.
			var ret=self.GetFsmVector3(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmRect(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmRect(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmQuaternion(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmQuaternion(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmColor(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmColor(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmGameObject(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.GetFsmGameObject(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmArray(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Array variables are looked up by name like the others. The returned object is pushed
			// without any conversion in this wrapper.
			var ret=self.GetFsmArray(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetFsmEnum(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// GetFsmEnum closes the GetFsm… family and has the same two-value result.
			var ret=self.GetFsmEnum(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// OnDrawGizmos and OnDrawGizmosSelected are forwarded with no arguments. They run only when
	/// Lua calls them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDrawGizmos(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnDrawGizmos();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDrawGizmosSelected(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			self.OnDrawGizmosSelected();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionEnter(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision a1;
			// The Collision comes from index 2 and must be supplied by the Lua caller. These
			// wrappers pass a physics event to the Fsm only when Lua calls them with such an
			// object.
			checkType<UnityEngine.Collision>(l,2,out a1);
			self.OnCollisionEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionStay(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision a1;
			checkType<UnityEngine.Collision>(l,2,out a1);
			self.OnCollisionStay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionExit(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision a1;
			checkType<UnityEngine.Collision>(l,2,out a1);
			// OnCollisionExit takes a Collision, like Enter and Stay. The trigger wrappers below
			// take a Collider instead.
			self.OnCollisionExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerEnter(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider a1;
			// The trigger variants read a Collider rather than a Collision from index 2, matching
			// the Fsm method's parameter type.
			checkType<UnityEngine.Collider>(l,2,out a1);
			self.OnTriggerEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerStay(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider a1;
			checkType<UnityEngine.Collider>(l,2,out a1);
			self.OnTriggerStay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerExit(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider a1;
			checkType<UnityEngine.Collider>(l,2,out a1);
			self.OnTriggerExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnParticleCollision(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.GameObject a1;
			// OnParticleCollision is the one physics wrapper here that takes a GameObject from
			// index 2 instead of collision data.
			checkType<UnityEngine.GameObject>(l,2,out a1);
			self.OnParticleCollision(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionEnter2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision2D a1;
			// The 2D variants read Collision2D or Collider2D from index 2. Passing a 3D Collision
			// to these would fail in checkType before the Fsm method runs.
			checkType<UnityEngine.Collision2D>(l,2,out a1);
			self.OnCollisionEnter2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionStay2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision2D a1;
			checkType<UnityEngine.Collision2D>(l,2,out a1);
			self.OnCollisionStay2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnCollisionExit2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collision2D a1;
			checkType<UnityEngine.Collision2D>(l,2,out a1);
			self.OnCollisionExit2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerEnter2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider2D a1;
			// The 2D trigger family mirrors the 3D one, with Collider2D in place of Collider.
			checkType<UnityEngine.Collider2D>(l,2,out a1);
			self.OnTriggerEnter2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerStay2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider2D a1;
			checkType<UnityEngine.Collider2D>(l,2,out a1);
			self.OnTriggerStay2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnTriggerExit2D(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.Collider2D a1;
			checkType<UnityEngine.Collider2D>(l,2,out a1);
			self.OnTriggerExit2D(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnControllerColliderHit(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.ControllerColliderHit a1;
			// OnControllerColliderHit reads a ControllerColliderHit from index 2 and forwards it;
			// only true comes back.
			checkType<UnityEngine.ControllerColliderHit>(l,2,out a1);
			self.OnControllerColliderHit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Property getters use the same (true, value) shape as value-returning methods. Nothing is
	/// cached, so each call reads the property again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MaxLoopCountOverride(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MaxLoopCountOverride);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DelayedEvents(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// DelayedEvents is pushed as the property returns it, so Lua sees the current contents
			// at the time of the call.
			pushValue(l,self.DelayedEvents);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Started(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// Started, Initialized, Active and Finished are read-only lookups here, and each
			// returns (true, value).
			pushValue(l,self.Started);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Initialized(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Initialized);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Active(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Active);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Finished(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Finished);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsSwitchingState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// IsSwitchingState is read at the moment of the call. A Lua caller checking it between
			// SetState and UpdateStateChanges sees whatever the Fsm reports at that point.
			pushValue(l,self.IsSwitchingState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ActiveState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// ActiveState pushes the state object, while get_ActiveStateName below pushes its
			// name, so Lua can pick whichever form SwitchState or SetState needs.
			pushValue(l,self.ActiveState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ActiveStateName(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ActiveStateName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_PreviousActiveState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.PreviousActiveState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_LastTransition(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// LastTransition is pushed as returned, after true.
			pushValue(l,self.LastTransition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MaxLoopCount(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			// MaxLoopCount and MaxLoopCountOverride each have their own getter, and each reads its
			// own property.
			pushValue(l,self.MaxLoopCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_HasErrors(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.HasErrors);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_HasErrors(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			// HasErrors is read as System.Boolean, so the Lua value goes through SLua's boolean
			// conversion before it is assigned.
			checkType(l,2,out v);
			self.HasErrors=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DataVersion(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.DataVersion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DataVersion(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Int32 v;
			// DataVersion is converted to System.Int32. A Lua number such as 3 arrives as the int
			// 3, and how a fractional value is handled is left to checkType.
			checkType(l,2,out v);
			self.DataVersion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Owner(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Owner);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Owner(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			UnityEngine.MonoBehaviour v;
			// Owner accepts any value that checkType<MonoBehaviour> can convert. The assignment is
			// direct, and no Init or Reset is run as part of it.
			checkType<UnityEngine.MonoBehaviour>(l,2,out v);
			self.Owner=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_NameIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.NameIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The …IsExpanded setters from here to SettingsIsExpanded all take a single Boolean at index 2
	/// and assign it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_NameIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.NameIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ControlsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ControlsIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ControlsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// ControlsIsExpanded is assigned exactly like NameIsExpanded, and only the success
			// flag is returned.
			self.ControlsIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DebugIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.DebugIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DebugIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.DebugIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ExperimentalIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ExperimentalIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ExperimentalIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// ExperimentalIsExpanded follows the same Boolean setter pattern.
			self.ExperimentalIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_InfoIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.InfoIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_InfoIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.InfoIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_InputsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.InputsIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_InputsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// InputsIsExpanded and OutputsIsExpanded have separate Boolean setters, and each is
			// assigned on its own.
			self.InputsIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OutputsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OutputsIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OutputsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.OutputsIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EventsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.EventsIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EventsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// EventsIsExpanded sets only that property. The Events array has its own setter
			// further down.
			self.EventsIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SettingsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.SettingsIsExpanded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_SettingsIsExpanded(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// SettingsIsExpanded is the last of the Boolean …IsExpanded setters.
			self.SettingsIsExpanded=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Name(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Name(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Name is taken from index 2 as a string and assigned directly.
			self.Name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_UsedInTemplate(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.UsedInTemplate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_UsedInTemplate(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			FsmTemplate v;
			// UsedInTemplate takes an FsmTemplate from index 2. CreateSubFsm above takes the same
			// type as its argument.
			checkType<FsmTemplate>(l,2,out v);
			self.UsedInTemplate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_StartState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.StartState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_StartState(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// StartState is set by name from a string, in the same way SetState takes a name, and
			// the string is assigned as given.
			self.StartState=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_States(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.States);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_States(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmState[] v;
			// checkArray builds an FsmState array from the Lua value, and the property receives
			// that array whole. This wrapper offers no update of individual elements.
			checkArray(l,2,out v);
			self.States=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Events(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Events);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Events(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmEvent[] v;
			// Events is replaced as a complete FsmEvent array in the same way as States.
			checkArray(l,2,out v);
			self.Events=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GlobalTransitions(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GlobalTransitions);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_GlobalTransitions(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmTransition[] v;
			// GlobalTransitions is also replaced as a whole array, converted from index 2 by
			// checkArray.
			checkArray(l,2,out v);
			self.GlobalTransitions=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Variables(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Variables);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Variables(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmVariables v;
			// Variables takes a single FsmVariables object, which is the same type the
			// two-argument constructor accepts at index 3.
			checkType<HutongGames.PlayMaker.FsmVariables>(l,2,out v);
			self.Variables=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EventTarget(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.EventTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EventTarget(IntPtr l) {
		try {
			HutongGames.PlayMaker.Fsm self=(HutongGames.PlayMaker.Fsm)checkSelf(l);
			HutongGames.PlayMaker.FsmEventTarget v;
			// EventTarget is set from an FsmEventTarget at index 2. This is the same type the
			// target forms of Event and DelayedEvent accept.
			checkType<HutongGames.PlayMaker.FsmEventTarget>(l,2,out v);
			self.EventTarget=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
