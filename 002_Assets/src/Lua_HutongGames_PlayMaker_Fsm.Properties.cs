public partial class Lua_HutongGames_PlayMaker_Fsm : SLua.LuaObject
{
  /// <summary>
  /// Lua-callable setter for the instance property MaxLoopCountOverride. The MonoPInvokeCallback
  /// attribute ties the method to the SLua.LuaCSFunction delegate type so it can be passed to
  /// native Lua as a callback. Preserve keeps Unity's code stripping from removing a method that is
  /// reached only through that registration and never by a direct C# call.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_MaxLoopCountOverride(System.IntPtr l)
  {
    try
    {
      // checkSelf yields the receiver object bound to this call. The explicit cast to Fsm throws
      // InvalidCastException when the receiver is some other type, and the catch below routes that
      // to error instead of letting the exception escape into native code.
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Int32 v;
      // The new value comes from Lua stack slot 2, because slot 1 holds the receiver. checkType
      // fills v as an Int32, and any exception it raises goes to the same catch.
      checkType(l, 2, out v);
      self.MaxLoopCountOverride = v;
      // Setters push only the success flag, so they return 1. The assignment runs before the push,
      // so if the property setter throws, nothing is pushed and the catch decides the result.
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      // Each binding funnels exceptions here. The count that error(l, e) returns is handed back to
      // Lua unchanged, so the caller gets that result instead of the normal flag or
      // flag-and-value.
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter binding for OwnerName. Every getter here uses the same two-result layout: a leading
  /// true, then the property value.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_OwnerName(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      // The flag is pushed first so Lua sees it as result one and the property as result two. For
      // example, a successful call yields (true, OwnerName).
      pushValue(l, true);
      pushValue(l, self.OwnerName);
      // The returned count tells Lua how many pushed stack values are results. It must equal the
      // two pushes above, or Lua would drop or misread values.
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for OwnerDebugName, with the same receiver cast and true-then-value layout as the
  /// OwnerName getter.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_OwnerDebugName(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.OwnerDebugName);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the GameObject property. pushValue is given the property's current value, so no
  /// lookup or conversion happens in this method.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_GameObject(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.GameObject);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// GameObjectName is read from the receiver on every call rather than cached here, so repeated
  /// Lua reads reflect the property's current value.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_GameObjectName(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.GameObjectName);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for OwnerObject, returning (true, value) on success.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_OwnerObject(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.OwnerObject);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for FsmComponent. The receiver is cast to Fsm before the read, so a receiver of another
  /// type reaches error instead of reading this property.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_FsmComponent(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.FsmComponent);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for MyLog, using the two-result layout.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_MyLog(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.MyLog);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for IsModifiedPrefabInstance. The second result is the Boolean value itself, so success
  /// and the property value reach Lua as separate results.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_IsModifiedPrefabInstance(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.IsModifiedPrefabInstance);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Boolean setter for IsModifiedPrefabInstance. Setters write through the property on the
  /// receiver and push only the flag.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_IsModifiedPrefabInstance(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      // checkType is called with a Boolean out parameter, so the overload chosen reads slot 2 as a
      // Boolean. If that read throws, the assignment below never runs and the property keeps its
      // old value.
      checkType(l, 2, out v);
      self.IsModifiedPrefabInstance = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the Description string.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_Description(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.Description);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// String setter for Description. The string from slot 2 is assigned as read, with no length or
  /// content check in this method.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_Description(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.String v;
      checkType(l, 2, out v);
      self.Description = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for Watermark.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_Watermark(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.Watermark);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for Watermark. It follows the same steps as the Description setter: read slot 2 as a
  /// String, assign, then push true.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_Watermark(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.String v;
      checkType(l, 2, out v);
      self.Watermark = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for ShowStateLabel, returning (true, bool).
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_ShowStateLabel(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.ShowStateLabel);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for ShowStateLabel. A Lua call such as fsm.ShowStateLabel = false arrives with the
  /// receiver in slot 1 and false in slot 2.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_ShowStateLabel(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.ShowStateLabel = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for DocUrl.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_DocUrl(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.DocUrl);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for DocUrl. The value is stored as a plain string; this method does not parse or
  /// validate it.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_DocUrl(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.String v;
      checkType(l, 2, out v);
      self.DocUrl = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for EditState. The second result is an FsmState object, not a name or index.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_EditState(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.EditState);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for EditState. It takes an FsmState object from slot 2.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_EditState(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      HutongGames.PlayMaker.FsmState v;
      // The FsmState overload of checkType reads slot 2. A slot holding a different object type
      // fails there, before EditState is touched.
      checkType(l, 2, out v);
      self.EditState = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static LastClickedObject. There is no checkSelf call, so slot 1 is never
  /// inspected, and the value is shared by every Fsm rather than tied to a receiver.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_LastClickedObject(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.LastClickedObject);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_LastClickedObject(System.IntPtr l)
  {
    try
    {
      // The static setter still reads its value from slot 2, so Lua calls keep the same argument
      // layout as instance setters even though slot 1 is ignored.
      UnityEngine.GameObject v;
      checkType(l, 2, out v);
      HutongGames.PlayMaker.Fsm.LastClickedObject = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static BreakpointsEnabled flag, shared by all Fsm instances.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_BreakpointsEnabled(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.BreakpointsEnabled);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for the static BreakpointsEnabled. Writing it affects every Fsm, because it is not
  /// assigned through a receiver.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_BreakpointsEnabled(System.IntPtr l)
  {
    try
    {
      System.Boolean v;
      checkType(l, 2, out v);
      HutongGames.PlayMaker.Fsm.BreakpointsEnabled = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static HitBreakpoint.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HitBreakpoint(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.HitBreakpoint);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for the static HitBreakpoint. It reads a Boolean from slot 2 and assigns it to the
  /// class-level property.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HitBreakpoint(System.IntPtr l)
  {
    try
    {
      System.Boolean v;
      checkType(l, 2, out v);
      HutongGames.PlayMaker.Fsm.HitBreakpoint = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static BreakAtFsm. Like the other static getters, it skips checkSelf entirely,
  /// so it does not fail on a receiver of the wrong type.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_BreakAtFsm(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.BreakAtFsm);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static BreakAtState.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_BreakAtState(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.BreakAtState);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static IsBreak.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_IsBreak(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.IsBreak);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static IsErrorBreak.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_IsErrorBreak(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.IsErrorBreak);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static LastError. Its value is pushed as the second result after the true flag,
  /// so a Lua caller must take the second result to read it.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_LastError(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.LastError);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static StepToStateChange.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_StepToStateChange(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.StepToStateChange);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for the static StepToStateChange.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_StepToStateChange(System.IntPtr l)
  {
    try
    {
      System.Boolean v;
      checkType(l, 2, out v);
      HutongGames.PlayMaker.Fsm.StepToStateChange = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for the static StepFsm, which holds an Fsm reference at class level.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_StepFsm(System.IntPtr l)
  {
    try
    {
      pushValue(l, true);
      pushValue(l, HutongGames.PlayMaker.Fsm.StepFsm);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for the static StepFsm. The Fsm assigned is whatever object sits in slot 2, independent
  /// of any receiver.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_StepFsm(System.IntPtr l)
  {
    try
    {
      HutongGames.PlayMaker.Fsm v;
      // Here checkType reads an Fsm from slot 2. Nothing checks that this Fsm relates to the one
      // bound as the receiver of other calls.
      checkType(l, 2, out v);
      HutongGames.PlayMaker.Fsm.StepFsm = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for SwitchedState. This and the bindings below are instance members again, so they go
  /// back to casting the receiver with checkSelf.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_SwitchedState(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.SwitchedState);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for SwitchedState. It reads a Boolean from slot 2 and writes it to the receiver.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_SwitchedState(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.SwitchedState = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for MouseEvents.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_MouseEvents(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.MouseEvents);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for MouseEvents. It assigns only to the receiver's property, so other Fsm instances are
  /// unaffected.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_MouseEvents(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.MouseEvents = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleLevelLoaded.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleLevelLoaded(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleLevelLoaded);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleLevelLoaded, using the Boolean read-assign-push sequence.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleLevelLoaded(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleLevelLoaded = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleTriggerEnter2D. The Handle* flags that follow each get a getter and setter
  /// with the same shape.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleTriggerEnter2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleTriggerEnter2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleTriggerEnter2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleTriggerEnter2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleTriggerEnter2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleTriggerExit2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleTriggerExit2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleTriggerExit2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleTriggerExit2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleTriggerExit2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleTriggerExit2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleTriggerStay2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleTriggerStay2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleTriggerStay2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleTriggerStay2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleTriggerStay2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleTriggerStay2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleCollisionEnter2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleCollisionEnter2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleCollisionEnter2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleCollisionEnter2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleCollisionEnter2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleCollisionEnter2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleCollisionExit2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleCollisionExit2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleCollisionExit2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleCollisionExit2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleCollisionExit2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleCollisionExit2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleCollisionStay2D.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleCollisionStay2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleCollisionStay2D);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Setter for HandleCollisionStay2D. As in every setter here, a successful call returns the
  /// single true flag and no value.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int set_HandleCollisionStay2D(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      System.Boolean v;
      checkType(l, 2, out v);
      self.HandleCollisionStay2D = v;
      pushValue(l, true);
      return 1;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }

  /// <summary>
  /// Getter for HandleTriggerEnter. It returns (true, bool) in the same way as the 2D variants
  /// above.
  /// </summary>
  [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
  [UnityEngine.Scripting.Preserve]
  static public int get_HandleTriggerEnter(System.IntPtr l)
  {
    try
    {
      var self = (HutongGames.PlayMaker.Fsm)checkSelf(l);
      pushValue(l, true);
      pushValue(l, self.HandleTriggerEnter);
      return 2;
    }
    catch (System.Exception e)
    {
      return error(l, e);
    }
  }
}
