/*
 * Exposes the methods of daldarel.A2MaterialEffectMgr, a MonoBehaviour, to Lua scripts through
 * SLua. Each static wrapper takes the Lua state pointer, gets the target object from stack slot 1
 * with checkSelf, reads the remaining arguments from slot 2 upward with checkType or checkArray,
 * forwards the call, and pushes results back. Every wrapper pushes true first, and its return
 * value counts every value it pushed, so void calls return 1 and calls with a result return 2. Any
 * exception thrown inside a wrapper is caught and passed to error, and error's return becomes the
 * result count. reg must run while the Lua bindings are built, so that these wrappers can be
 * reached under the type's name.
 */
using SLua;
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_daldarel_A2MaterialEffectMgr : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int IsReady(System.IntPtr l) {
        try {
            // The bool result is computed before anything is pushed, so an exception from
            // checkSelf or IsReady never leaves a success flag on the stack.
            System.Boolean o = ((daldarel.A2MaterialEffectMgr) checkSelf(l)).IsReady();
            // The leading true tells the Lua side the call succeeded, and the real value follows
            // it, which is why two results are reported.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(System.Exception e) {
            // error receives the exception, and its return value tells Lua how many values it left
            // on the stack; the wrapper returns that count unchanged.
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int BindRender(System.IntPtr l) {
        try {
            // checkSelf reads the object at stack slot 1, the receiver of a colon call from Lua;
            // if that object is of another type, the cast throws InvalidCastException, which the
            // catch below turns into an error result.
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.BindRender();
            pushValue(l, true);
            // BindRender returns nothing, so only the success flag is pushed and the count is 1.
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int Init(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.Boolean a1;
            // Arguments start at slot 2 because slot 1 holds the instance; Init expects a boolean
            // and two strings in slots 2, 3 and 4, in that order.
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            System.String a3;
            checkType(l, 4, out a3);
            // All three values are read before Init runs, so a failure while reading slot 4 stops
            // the call before Init sees the first two.
            self.Init(a1, a2, a3);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int Reset(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.Reset();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ReInit(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ReInit();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetColor(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.UInt32 a2;
            // The colour is read into System.UInt32, so the Lua number must convert to that type
            // before SetColor is reached.
            checkType(l, 3, out a2);
            self.SetColor(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetFloat(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.Single a2;
            // The value is read into System.Single, so the Lua number is narrowed to single
            // precision before SetFloat receives it.
            checkType(l, 3, out a2);
            self.SetFloat(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetMaterial(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            // SetMaterial takes two strings, in slots 2 and 3; swapping them in Lua would not be
            // caught here because both slots have the same type.
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            self.SetMaterial(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetAllMaterial(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.SetAllMaterial(a1);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetMatEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.SetMatEffect(a1);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetMatEffectWithSlot(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            System.String[] a3;
            // Slot 4 is read with checkArray rather than checkType, which turns the Lua argument
            // into a System.String[] before the call.
            checkArray(l, 4, out a3);
            self.SetMatEffectWithSlot(a1, a2, a3);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetColorParam(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            System.UInt32 a2;
            checkType(l, 3, out a2);
            self.SetColorParam(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int FadeOut(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            // FadeOut takes the float in slot 2 and the string in slot 3, the reverse of the
            // string-then-value order of SetColor and SetFloat, so Lua callers must pass the
            // number first.
            System.Single a1;
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            self.FadeOut(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int Death(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.Death(a1);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ClearEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ClearEffect();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int StartEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            daldarel.A2MaterialEffect a1;
            // The second argument must convert to a daldarel.A2MaterialEffect object; StopEffect
            // below reads its argument the same way.
            checkType(l, 2, out a1);
            self.StartEffect(a1);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int StopEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            daldarel.A2MaterialEffect a1;
            checkType(l, 2, out a1);
            self.StopEffect(a1);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int OnDestroy(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.OnDestroy();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ClearRes(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ClearRes();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ClearTmpRes(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ClearTmpRes();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int IsInMaterialEffect(System.IntPtr l) {
        try {
            // This follows the same two-value pattern as IsReady: the success flag, then the bool.
            System.Boolean o = ((daldarel.A2MaterialEffectMgr) checkSelf(l)).IsInMaterialEffect();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ApplyUIMask(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ApplyUIMask();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int ApplyXRayEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.ApplyXRayEffect();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int RestoreXRayEffect(System.IntPtr l) {
        try {
            daldarel.A2MaterialEffectMgr self = (daldarel.A2MaterialEffectMgr) checkSelf(l);
            self.RestoreXRayEffect();
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute()]
    public static void reg(System.IntPtr l) {
        // getTypeTable prepares the table that the following addMember calls fill; each wrapper
        // passed as a bare delegate is registered under its own method name, so Lua calls look
        // like mgr:SetColor(name, value).
        getTypeTable(l, "daldarel.A2MaterialEffectMgr");
        addMember(l, IsReady);
        addMember(l, BindRender);
        addMember(l, Init);
        addMember(l, Reset);
        addMember(l, ReInit);
        addMember(l, SetColor);
        addMember(l, SetFloat);
        addMember(l, SetMaterial);
        addMember(l, SetAllMaterial);
        addMember(l, SetMatEffect);
        addMember(l, SetMatEffectWithSlot);
        addMember(l, SetColorParam);
        addMember(l, FadeOut);
        addMember(l, Death);
        addMember(l, ClearEffect);
        addMember(l, StartEffect);
        addMember(l, StopEffect);
        addMember(l, OnDestroy);
        addMember(l, ClearRes);
        addMember(l, ClearTmpRes);
        addMember(l, IsInMaterialEffect);
        addMember(l, ApplyUIMask);
        addMember(l, ApplyXRayEffect);
        addMember(l, RestoreXRayEffect);
        // createTypeMetatable comes after every addMember, so the table it finishes already holds
        // all members; naming UnityEngine.MonoBehaviour as the parent lets lookups for members not
        // listed here fall through to the MonoBehaviour bindings.
        createTypeMetatable(l, null, typeof(daldarel.A2MaterialEffectMgr), typeof(UnityEngine.MonoBehaviour));
    }
}
