/*
 * Binds the static CameraShake.Shake to Lua as daldarel.CameraShake.Shake. The Lua call takes
 * twelve flat arguments: an integer, two vectors each spread over three numbers (slots 2–4 and
 * 5–7), four numbers and a boolean. They are rebuilt into C# values before the call.
 */
using System;
using SLua;
using daldarel;
using UnityEngine;
using Object = UnityEngine.Object;

public class Lua_daldarel_CameraShake : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Shake(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l,1,out a1);
            System.Single x2;
            checkType(l,2,out x2);
            System.Single y2;
            checkType(l,3,out y2);
            System.Single z2;
            checkType(l,4,out z2);
            // Example: Shake(id, 0, 1, 0, 0.5, 0.5, 0, …) builds a2 as (0,1,0) and a3 as
            // (0.5,0.5,0).
            UnityEngine.Vector3 a2=new Vector3(x2,y2,z2);
            System.Single x3;
            checkType(l,5,out x3);
            System.Single y3;
            checkType(l,6,out y3);
            System.Single z3;
            checkType(l,7,out z3);
            UnityEngine.Vector3 a3=new Vector3(x3,y3,z3);
            System.Single a4=(float)0;
            // Every slot from 8 to 12 is read without an argc check, so the zero initializers
            // never survive as defaults.
            checkType(l,8,out a4);
            System.Single a5=(float)0;
            checkType(l,9,out a5);
            System.Single a6=(float)0;
            checkType(l,10,out a6);
            System.Single a7=(float)0;
            checkType(l,11,out a7);
            System.Boolean a8=default(System.Boolean);
            checkType(l,12,out a8);
            CameraShake.Shake(a1,a2,a3,a4,a5,a6,a7,a8);
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    public static void reg(IntPtr l) {
        getTypeTable(l,"daldarel.CameraShake");
        // false registers Shake as static, so Lua calls it without a self argument.
        LuaUtil.addMember(l,Shake,"Shake",false);
        createTypeMetatable(l,null, typeof(CameraShake));
    }
}
