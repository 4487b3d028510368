/*
 * Exposes daldarel.AudioListenerCtrl to Lua through SLua, with the instance method SetRefHost
 * taking two Transforms and the static Inst property as a read-only value, each pushing true
 * before any result.
 */
using SLua;
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_daldarel_AudioListenerCtrl : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    public static int SetRefHost(System.IntPtr l) {
        try {
            daldarel.AudioListenerCtrl self = (daldarel.AudioListenerCtrl) checkSelf(l);
            UnityEngine.Transform a1;
            checkType(l, 2, out a1);
            UnityEngine.Transform a2;
            checkType(l, 3, out a2);
            self.SetRefHost(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_Inst(System.IntPtr l) {
        try {
            pushValue(l, true);
            // Inst is read statically with no checkSelf, so this getter needs no instance on the
            // stack.
            pushValue(l, daldarel.AudioListenerCtrl.Inst);
			return 2;
        }
        catch(System.Exception e) {
            return error(l, e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute()]
    public static void reg(System.IntPtr l) {
        getTypeTable(l, "daldarel.AudioListenerCtrl");
        addMember(l, SetRefHost);
        // With a null setter, Inst cannot be assigned from Lua, and false registers it as a static
        // member rather than an instance one.
        addMember(l, "Inst", get_Inst, null, false);
        createTypeMetatable(l, null, typeof(daldarel.AudioListenerCtrl), typeof(UnityEngine.MonoBehaviour));
    }
}
