/*
 * Exposes the AnimEventReceiver component to Lua through SLua. Each static function reads the
 * receiver from Lua stack slot 1 with checkSelf, reads its other arguments from slot 2 upward,
 * calls the matching C# member and pushes the results back. Every function puts a true status
 * value ahead of its results, either pushed by hand or through ok, and error turns any thrown
 * exception into a Lua error. reg builds the Lua type table "daldarel.AnimEventReceiver" from
 * these functions and property accessors, then links it to MonoBehaviour as its base type.
 */
using System;
using SLua;
using daldarel;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class and the members marked
/// with it.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_daldarel_AnimEventReceiver : LuaObject {
    /// <summary>
    /// The MonoPInvokeCallback attribute marks the method as a LuaCSFunction that native Lua calls
    /// back into; every wrapper below follows the same shape.
    /// </summary>
    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayAnim(IntPtr l) {
        try {
            // argc counts every stack slot including self in slot 1, so argc>2 means the caller
            // passed something after the animation name.
            int argc = LuaDLL.lua_gettop(l);
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // Trailing arguments are optional and take defaults when absent: true for slot 3, 0
            // for slot 4, 1 for slot 5.
            System.Boolean a2=true;
            if(argc>2){
            checkType(l,3,out a2);
            }
            System.Single a3=(float)0;
            if(argc>3){
            checkType(l,4,out a3);
            }
            System.Single a4=(float)1;
            if(argc>4){
            checkType(l,5,out a4);
            }
            // Example: recv:PlayAnim("run") gives argc 2 and calls PlayAnim("run", true, 0, 1);
            // recv:PlayAnim("run", false, 0.5) gives argc 4, so only a4 keeps its default of 1.
            var ret=self.PlayAnim(a1,a2,a3,a4);
            // The C# return value is pushed after the status flag, and ok is told there is one
            // result.
            pushValue(l,ret);
            return ok(l,1);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayAnimReverse(IntPtr l) {
        try {
            int argc = LuaDLL.lua_gettop(l);
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // Unlike PlayAnim, the boolean in slot 3 has no default here, so a call with only a
            // name fails the check; only slots 4 and 5 fall back to 0 and 1.
            System.Boolean a2;
            checkType(l,3,out a2);
            System.Single a3=(float)0;
            if(argc>3){
            checkType(l,4,out a3);
            }
            System.Single a4=(float)1;
            if(argc>4){
            checkType(l,5,out a4);
            }
            self.PlayAnimReverse(a1,a2,a3,a4);
            // PlayAnimReverse returns nothing, so ok reports zero results beyond the status.
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayAnimLoop(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Boolean a2=false;
            // argc is read after the earlier checks; lua_gettop only counts slots, so its position
            // does not change the result. A call with just a name passes false.
            int argc = LuaDLL.lua_gettop(l);
            if(argc>2){
            checkType(l,3,out a2);
            }
            self.PlayAnimLoop(a1,a2);
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetMixingTransform(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            // The argument arrives as a GameObjectWrapper rather than a Transform, and its
            // transform is what reaches the receiver.
            GameObjectWrapper a1=null;
            checkType<GameObjectWrapper>(l,2,out a1);
            // If the wrapper comes back null, reading transform throws, and the catch reports that
            // as a Lua error.
            self.SetMixingTransform(a1.transform);
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetActive(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.Boolean a1=false;
            checkType(l,2,out a1);
            // The Lua-facing SetActive only switches this component's enabled flag; it does not
            // change the GameObject's active state.
            self.enabled=a1;
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Init(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.Int32 a1=default(System.Int32);
            checkType(l,2,out a1);
            System.Boolean a2=default(System.Boolean);
            checkType(l,3,out a2);
            self.Init(a1,a2);
            // These Preserve-marked wrappers push the true status themselves and return 1, so Lua
            // gets only the flag and no value from the C# call.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int StopAnim(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            self.StopAnim();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int StopAnimByName(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.StopAnimByName(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Rewind(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            self.Rewind();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ClearMixingTransform(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            self.ClearMixingTransform();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetAnimLayer(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.Int32 a1=default(System.Int32);
            checkType(l,2,out a1);
            self.SetAnimLayer(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int PlayAnimOnce(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.PlayAnimOnce(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetCullType(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            UnityEngine.AnimationCullingType a1;
            // checkEnum converts the Lua value in slot 2 into an AnimationCullingType.
            checkEnum(l,2,out a1);
            self.SetCullType(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetSpeed(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.SetSpeed(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddOneClip(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            // Both string arguments are required and are passed in slot order: slot 2 first, then
            // slot 3.
            self.AddOneClip(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ClearClips(IntPtr l) {
        try {
            AnimEventReceiver self = (AnimEventReceiver)checkSelf(l);
            self.ClearClips();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_animCmp(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            // Getters push the status flag and then the value, so they return a count of 2.
            pushValue(l,true);
            pushValue(l,self.animCmp);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_animCmp(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            Animation v;
            // The new value is taken from slot 2, because slot 1 holds the receiver itself.
            checkType(l,2,out v);
            self.animCmp=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_animLayer(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.animLayer);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_animLayer(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.animLayer=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_time(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            // time, normalizedTime and length have getters only; reg registers them with a null
            // setter.
            pushValue(l,self.time);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_normalizedTime(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.normalizedTime);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_length(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.length);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_speed(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.speed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_speed(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.speed=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_crossFadeTime(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.crossFadeTime);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_crossFadeTime(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.crossFadeTime=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_wrapMode(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            pushValue(l,true);
            // The wrap mode goes to Lua as its integer enum value, and set_wrapMode reads it back
            // through checkEnum.
            pushEnum(l,(int)self.wrapMode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_wrapMode(IntPtr l) {
        try {
            AnimEventReceiver self=(AnimEventReceiver)checkSelf(l);
            UnityEngine.WrapMode v;
            checkEnum(l,2,out v);
            self.wrapMode=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the table that the addMember calls below fill; createTypeMetatable
        // comes last to finish it.
        getTypeTable(l,"daldarel.AnimEventReceiver");
        // Only the Preserve-marked methods are registered here. PlayAnim, SetActive, PlayAnimLoop,
        // PlayAnimReverse and SetMixingTransform come in through addExtraMembers.
        addMember(l,Init);
        addMember(l,StopAnim);
        addMember(l,StopAnimByName);
        addMember(l,Rewind);
        addMember(l,ClearMixingTransform);
        addMember(l,SetAnimLayer);
        addMember(l,PlayAnimOnce);
        addMember(l,SetCullType);
        addMember(l,SetSpeed);
        addMember(l,AddOneClip);
        addMember(l,ClearClips);
        addExtraMembers(l);
        // Each property is registered with its Lua name, a getter, a setter or null, and true for
        // an instance member, so Lua reads and writes it through the receiver object.
        addMember(l,"animCmp",get_animCmp,set_animCmp,true);
        addMember(l,"animLayer",get_animLayer,set_animLayer,true);
        // A null setter leaves the property read-only from Lua.
        addMember(l,"time",get_time,null,true);
        addMember(l,"normalizedTime",get_normalizedTime,null,true);
        addMember(l,"length",get_length,null,true);
        addMember(l,"speed",get_speed,set_speed,true);
        addMember(l,"crossFadeTime",get_crossFadeTime,set_crossFadeTime,true);
        addMember(l,"wrapMode",get_wrapMode,set_wrapMode,true);
        // MonoBehaviour is named as the parent type, so the Lua type builds on that type's
        // bindings.
        createTypeMetatable(l,null, typeof(AnimEventReceiver),typeof(MonoBehaviour));
    }

    public static void addExtraMembers(IntPtr l){
        // The true flag matches the instance wrappers above, which read self from slot 1; the
        // static bindings for CameraShake and DestructableGroup pass false.
        LuaUtil.addMember(l,PlayAnim,"PlayAnim",true);
        LuaUtil.addMember(l,SetActive,"SetActive",true);
        LuaUtil.addMember(l,PlayAnimLoop,"PlayAnimLoop",true);
        LuaUtil.addMember(l,PlayAnimReverse,"PlayAnimReverse",true);
        LuaUtil.addMember(l,SetMixingTransform,"SetMixingTransform",true);
    }
}
