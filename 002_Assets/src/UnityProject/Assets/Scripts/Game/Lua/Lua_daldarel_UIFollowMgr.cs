/*
 * Exposes the instance methods of daldarel.UIFollowMgr to Lua. Each callback casts the receiver at
 * stack slot 1, reads the arguments from slot 2 onward in declaration order, forwards them and
 * returns only a true status flag, because none of the wrapped methods returns a value. reg
 * registers the callbacks under their own names and gives no constructor, so Lua can only use
 * existing instances.
 */
using System;


using SLua;


/// <summary>
/// Preserve keeps these callbacks from being stripped, since they are reached only through reg.
/// </summary>
[UnityEngine.Scripting.Preserve]

public class Lua_daldarel_UIFollowMgr : LuaObject {

    /// <summary>
    /// SetFollowLink takes a RectTransform at slot 2, a Transform at slot 3 and a float at slot 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetFollowLink(System.IntPtr l) {

        try {

            // With Lua's colon syntax, as in mgr:SetPos(rt, 1, 2, 3), the receiver is at slot 1;
            // if it is not a UIFollowMgr, the cast throws and the catch reports the error to Lua.
            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.RectTransform a1;

            checkType(l,2,out a1);

            UnityEngine.Transform a2;

            checkType(l,3,out a2);

            System.Single a3;

            checkType(l,4,out a3);

            self.SetFollowLink(a1,a2,a3);

            pushValue(l,true);

            // One result, the status flag alone.
            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// SetPos takes a RectTransform and then three floats from slots 3 to 5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetPos(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.RectTransform a1;

            checkType(l,2,out a1);

            System.Single a2;

            checkType(l,3,out a2);

            System.Single a3;

            checkType(l,4,out a3);

            System.Single a4;

            checkType(l,5,out a4);

            self.SetPos(a1,a2,a3,a4);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// SetPos2 takes a RectTransform and then four floats from slots 3 to 6.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetPos2(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.RectTransform a1;

            checkType(l,2,out a1);

            System.Single a2;

            checkType(l,3,out a2);

            System.Single a3;

            checkType(l,4,out a3);

            System.Single a4;

            checkType(l,5,out a4);

            System.Single a5;

            checkType(l,6,out a5);

            self.SetPos2(a1,a2,a3,a4,a5);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// AddAOIEvent reads its second argument as an Int32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int AddAOIEvent(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.RectTransform a1;

            checkType(l,2,out a1);

            System.Int32 a2;

            checkType(l,3,out a2);

            self.AddAOIEvent(a1,a2);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// SetImageBuf reads two Image components using the generic form of checkType.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetImageBuf(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.UI.Image a1;

            checkType<UnityEngine.UI.Image>(l,2,out a1);

            UnityEngine.UI.Image a2;

            checkType<UnityEngine.UI.Image>(l,3,out a2);

            self.SetImageBuf(a1,a2);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// SetImageFill takes an Image and then two floats.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetImageFill(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.UI.Image a1;

            checkType<UnityEngine.UI.Image>(l,2,out a1);

            System.Single a2;

            checkType(l,3,out a2);

            System.Single a3;

            checkType(l,4,out a3);

            self.SetImageFill(a1,a2,a3);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// DeleteBuf takes a single Image at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int DeleteBuf(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.UI.Image a1;

            checkType<UnityEngine.UI.Image>(l,2,out a1);

            self.DeleteBuf(a1);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// SetAttach takes two Transforms at slots 2 and 3 and then three floats at slots 4 to 6.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int SetAttach(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.Transform a1;

            checkType(l,2,out a1);

            UnityEngine.Transform a2;

            checkType(l,3,out a2);

            System.Single a3;

            checkType(l,4,out a3);

            System.Single a4;

            checkType(l,5,out a4);

            System.Single a5;

            checkType(l,6,out a5);

            self.SetAttach(a1,a2,a3,a4,a5);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// DeleteUI takes the RectTransform at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int DeleteUI(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.RectTransform a1;

            checkType(l,2,out a1);

            self.DeleteUI(a1);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// DeleteAttach takes the Transform at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int DeleteAttach(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            UnityEngine.Transform a1;

            checkType(l,2,out a1);

            self.DeleteAttach(a1);

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// DoUpdate reads nothing beyond the receiver.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int DoUpdate(System.IntPtr l) {

        try {

            daldarel.UIFollowMgr self=(daldarel.UIFollowMgr)checkSelf(l);

            self.DoUpdate();

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [UnityEngine.Scripting.Preserve]

    static public void reg(IntPtr l) {

        getTypeTable(l,"daldarel.UIFollowMgr");

        addMember(l,SetFollowLink);

        addMember(l,SetPos);

        addMember(l,SetPos2);

        addMember(l,AddAOIEvent);

        addMember(l,SetImageBuf);

        addMember(l,SetImageFill);

        addMember(l,DeleteBuf);

        addMember(l,SetAttach);

        addMember(l,DeleteUI);

        addMember(l,DeleteAttach);

        addMember(l,DoUpdate);

        // The null constructor means Lua cannot create a UIFollowMgr, and MonoBehaviour is named
        // as the base type.
        createTypeMetatable(l,null, typeof(daldarel.UIFollowMgr),typeof(UnityEngine.MonoBehaviour));

    }

}
