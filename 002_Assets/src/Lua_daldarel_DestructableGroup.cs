/*
 * Exposes DestructableGroup's static EnableDestruction to Lua under the name BeginDestruction. It
 * takes an integer from slot 1 and a Vector3 from slot 2.
 */
using System;
using SLua;
using daldarel;
using UnityEngine;
using Object = UnityEngine.Object;

public class Lua_daldarel_DestructableGroup : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int BeginDestruction(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l,1,out a1);
            UnityEngine.Vector3 a2;
            // checkValueType reads the Vector3 as one Lua value, unlike CameraShake, which reads
            // three separate numbers.
            checkValueType(l,2,out a2);
            DestructableGroup.EnableDestruction(a1,a2);
            return ok(l,0);
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    public static void reg(IntPtr l) {
        getTypeTable(l,"daldarel.DestructableGroup");
        LuaUtil.addMember(l,BeginDestruction,"BeginDestruction",false);
        createTypeMetatable(l,null, typeof(DestructableGroup));
    }
}
