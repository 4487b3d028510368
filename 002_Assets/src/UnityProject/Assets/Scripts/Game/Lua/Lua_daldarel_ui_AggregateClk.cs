/*
 * Binds the inst_id field of daldarel.ui.AggregateClk as a Lua property. The receiver comes from
 * checkSelf, so the setter writes straight to the object and needs no setBack. reg passes a null
 * constructor and uses MonoBehaviour as the base type.
 */
using System;


using SLua;


[UnityEngine.Scripting.Preserve]

public class Lua_daldarel_ui_AggregateClk : LuaObject {

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int get_inst_id(System.IntPtr l) {

        try {

            daldarel.ui.AggregateClk self=(daldarel.ui.AggregateClk)checkSelf(l);

            pushValue(l,true);

            pushValue(l,self.inst_id);

            return 2;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]

    [UnityEngine.Scripting.Preserve]

    static public int set_inst_id(System.IntPtr l) {

        try {

            daldarel.ui.AggregateClk self=(daldarel.ui.AggregateClk)checkSelf(l);

            System.Int32 v;

            checkType(l,2,out v);

            // The Int32 from slot 2 goes straight onto the receiver object, so no write-back step
            // follows.
            self.inst_id=v;

            pushValue(l,true);

            // Only the status flag is returned.
            return 1;

        }

        catch(Exception e) {

            return error(l,e);

        }

    }

    [UnityEngine.Scripting.Preserve]

    static public void reg(IntPtr l) {

        getTypeTable(l,"daldarel.ui.AggregateClk");

        addMember(l,"inst_id",get_inst_id,set_inst_id,true);

        createTypeMetatable(l,null, typeof(daldarel.ui.AggregateClk),typeof(UnityEngine.MonoBehaviour));

    }

}
