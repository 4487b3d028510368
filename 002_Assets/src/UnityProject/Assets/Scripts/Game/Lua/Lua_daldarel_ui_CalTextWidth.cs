/*
 * Exposes the static text-measuring helpers of daldarel.ui.CalTextWidth to Lua, together with a
 * constructor that takes no arguments. The static callbacks have no receiver, so they read their
 * arguments from slot 1 upward and push a status flag followed by the result. reg registers all
 * three helpers and the constructor, and names no base type.
 */
using System;


using SLua;


[UnityEngine.Scripting.Preserve]

public class Lua_daldarel_ui_CalTextWidth : LuaObject {

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int constructor(System.IntPtr l) {

        try {

            daldarel.ui.CalTextWidth o;

            // Arguments passed from Lua are ignored, and a new instance is always built.
            o=new daldarel.ui.CalTextWidth();

            pushValue(l,true);

            pushValue(l,o);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// CalLineNum gets a string at slot 1, a Text at slot 2 and a float at slot 3, and returns a
    /// double.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int CalLineNum_s(System.IntPtr l) {

        try {

            System.String a1;

            // Argument reading starts at slot 1, because a static call has no receiver.
            checkType(l,1,out a1);

            UnityEngine.UI.Text a2;

            checkType<UnityEngine.UI.Text>(l,2,out a2);

            System.Single a3;

            checkType(l,3,out a3);

            System.Double ret=daldarel.ui.CalTextWidth.CalLineNum(a1,a2,a3);

            pushValue(l,true);

            pushValue(l,ret);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// Cal takes a string and a Text and returns a single float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int Cal_s(System.IntPtr l) {

        try {

            System.String a1;

            checkType(l,1,out a1);

            UnityEngine.UI.Text a2;

            checkType<UnityEngine.UI.Text>(l,2,out a2);

            System.Single ret=daldarel.ui.CalTextWidth.Cal(a1,a2);

            pushValue(l,true);

            pushValue(l,ret);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    /// <summary>
    /// CalBatch takes the same arguments as Cal but returns a float array.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int CalBatch_s(System.IntPtr l) {

        try {

            System.String a1;

            checkType(l,1,out a1);

            UnityEngine.UI.Text a2;

            checkType<UnityEngine.UI.Text>(l,2,out a2);

            System.Single[] ret=daldarel.ui.CalTextWidth.CalBatch(a1,a2);

            pushValue(l,true);

            // The whole float array is pushed to Lua as a single result.
            pushValue(l,ret);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [UnityEngine.Scripting.Preserve]

    static public void reg(IntPtr l) {

        getTypeTable(l,"daldarel.ui.CalTextWidth");

        addMember(l,CalLineNum_s);

        addMember(l,Cal_s);

        addMember(l,CalBatch_s);

        // No base type is given, unlike the MonoBehaviour-based bindings.
        createTypeMetatable(l,constructor, typeof(daldarel.ui.CalTextWidth));

    }

}
