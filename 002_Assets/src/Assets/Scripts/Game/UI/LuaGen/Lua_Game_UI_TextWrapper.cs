/*
 * Exposes Game.UI.TextWrapper to Lua through SLua, with UnityEngine.UI.Text as its parent type. It
 * binds two size-measurement methods, a per-instance langId property and the static GetLanguage
 * delegate. Each callback pushes true before any result and routes exceptions to error.
 */
using System;
using SLua;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using Game.UI;

[UnityEngine.Scripting.Preserve]
public class Lua_Game_UI_TextWrapper : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetPreferredHeight(IntPtr l) {
        try {
            Game.UI.TextWrapper self=(Game.UI.TextWrapper)checkSelf(l);
            // The measured size comes back as a float. It is pushed after the success flag, so Lua
            // receives it as the second value.
            System.Single ret=self.GetPreferredHeight();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int GetPreferredWidth(IntPtr l) {
        try {
            Game.UI.TextWrapper self=(Game.UI.TextWrapper)checkSelf(l);
            System.Single ret=self.GetPreferredWidth();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_GetLanguage(IntPtr l) {
        try {
            System.Func<System.Int32,System.String> v;
            // checkDelegate reads the Lua value in slot 2 and returns a code for how to apply it.
            // 0 replaces the delegate, 1 adds to it and 2 removes from it; any other code leaves
            // it unchanged.
            int op=checkDelegate(l,2,out v);
            // GetLanguage is static, so no checkSelf is needed, and the assigned delegate is
            // shared by all instances.
            if(op==0) Game.UI.TextWrapper.GetLanguage=v;
            else if(op==1) Game.UI.TextWrapper.GetLanguage+=v;
            else if(op==2) Game.UI.TextWrapper.GetLanguage-=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_langId(IntPtr l) {
        try {
            Game.UI.TextWrapper self=(Game.UI.TextWrapper)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.langId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_langId(IntPtr l) {
        try {
            Game.UI.TextWrapper self=(Game.UI.TextWrapper)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.langId=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(IntPtr l) {
        getTypeTable(l,"Game.UI.TextWrapper");
        addMember(l,GetPreferredHeight);
        addMember(l,GetPreferredWidth);
        // A null getter and false register GetLanguage as a static, write-only member from Lua.
        addMember(l,"GetLanguage",null,set_GetLanguage,false);
        // langId is an instance property that Lua can both read and assign.
        addMember(l,"langId",get_langId,set_langId,true);
        createTypeMetatable(l,null, typeof(Game.UI.TextWrapper),typeof(UnityEngine.UI.Text));
    }
}
