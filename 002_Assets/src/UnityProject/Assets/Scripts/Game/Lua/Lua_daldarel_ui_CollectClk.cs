/*
 * Binds the root field of daldarel.ui.CollectClk, which holds a GameObject, as a Lua property. The
 * accessors act directly on the object returned by checkSelf, so the setter needs no write-back.
 * reg gives no constructor, so Lua cannot create a CollectClk and only works with existing
 * instances.
 */
using System;


using SLua;


[UnityEngine.Scripting.Preserve]

public class Lua_daldarel_ui_CollectClk : LuaObject {

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_root(System.IntPtr l) {

        try {

            daldarel.ui.CollectClk self=(daldarel.ui.CollectClk)checkSelf(l);

            pushValue(l,true);

            // The field's GameObject is pushed as the second result, after the status flag.
            pushValue(l,self.root);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_root(System.IntPtr l) {

        try {

            daldarel.ui.CollectClk self=(daldarel.ui.CollectClk)checkSelf(l);

            UnityEngine.GameObject v;

            // The replacement GameObject is read from slot 2.
            checkType(l,2,out v);

            self.root=v;

            pushValue(l,true);

            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [UnityEngine.Scripting.Preserve]

    static public void reg(IntPtr l) {

        getTypeTable(l,"daldarel.ui.CollectClk");

        addMember(l,"root",get_root,set_root,true);

        createTypeMetatable(l,null, typeof(daldarel.ui.CollectClk),typeof(UnityEngine.MonoBehaviour));

    }

}
