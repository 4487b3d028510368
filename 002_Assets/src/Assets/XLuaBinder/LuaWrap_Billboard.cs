/*
 * Exposes daldarel.Billboard to Lua through SLua, with the GetAxis method and the axis and cam
 * fields as read-write properties. The Axis enum crosses the boundary as a plain integer both
 * ways: set_axis and GetAxis read it with luaL_checkinteger and cast it, while get_axis pushes it
 * with pushEnum as an int. Every wrapper pushes true first and counts it in its return value.
 */
using SLua;
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_daldarel_Billboard : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int GetAxis(System.IntPtr l) {
        try {
            daldarel.Billboard self = (daldarel.Billboard) checkSelf(l);
            daldarel.Billboard.Axis a1;
            // C# enum casts accept any integer, so a number outside Axis's named members is passed
            // to GetAxis as it is.
            a1 = (daldarel.Billboard.Axis )LuaDLL.luaL_checkinteger(l, 2);
            UnityEngine.Camera a2;
            checkType(l, 3, out a2);
            UnityEngine.Vector3 o = self.GetAxis(a1, a2);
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
    static public int get_axis(System.IntPtr l) {
        try {
            daldarel.Billboard self = (daldarel.Billboard) checkSelf(l);
            pushValue(l, true);
            // pushEnum receives the underlying int, so Lua sees the same number that set_axis and
            // GetAxis accept.
            pushEnum(l, (int)self.axis);
			return 2;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_axis(System.IntPtr l) {
        try {
            daldarel.Billboard self = (daldarel.Billboard) checkSelf(l);
            daldarel.Billboard.Axis v;
            v=(daldarel.Billboard.Axis)LuaDLL.luaL_checkinteger(l, 2);
            self.axis =  v;
            pushValue(l, true);
			// Setters push only the success flag, so they return 1.
			return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_cam(System.IntPtr l) {
        try {
            daldarel.Billboard self = (daldarel.Billboard) checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.cam);
			return 2;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_cam(System.IntPtr l) {
        try {
            daldarel.Billboard self = (daldarel.Billboard) checkSelf(l);
            UnityEngine.Camera v;
            checkType(l, 2, out v);
            self.cam = v;
            pushValue(l, true);
			return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute()]
    public static void reg(System.IntPtr l) {
        getTypeTable(l, "daldarel.Billboard");
        addMember(l, GetAxis);
        // true registers axis and cam as instance properties resolved through checkSelf, and
        // because both have a getter and a setter, Lua can read and assign them.
        addMember(l, "axis", get_axis, set_axis, true);
        addMember(l, "cam", get_cam, set_cam, true);
        createTypeMetatable(l, null, typeof(daldarel.Billboard), typeof(UnityEngine.MonoBehaviour));
    }
}
