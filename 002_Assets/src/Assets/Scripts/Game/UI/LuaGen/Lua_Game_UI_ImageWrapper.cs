/*
 * Exposes Game.UI.ImageWrapper to Lua scripts through SLua. reg builds the type's Lua table with
 * three methods and three properties, then links it under UnityEngine.UI.Image so Lua treats the
 * wrapper as an Image. Each callback reads its target object from the first Lua stack slot and any
 * arguments from slot 2 onward. It pushes true as a success flag before any result and returns the
 * count of values pushed. If the call throws, the exception goes to error instead.
 */
using System;
using SLua;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using Game.UI;

[UnityEngine.Scripting.Preserve]
public class Lua_Game_UI_ImageWrapper : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int Initialize(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            self.Initialize();
            // A method with no return value still reports one result, the success flag, so Lua can
            // tell a normal call from a failure.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int LoadImage(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.LoadImage(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int LoadImage2(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            System.String a1;
            // Both strings are read in order from slots 2 and 3, after the object itself, so the
            // Lua call passes them in the same order LoadImage2 receives them.
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            self.LoadImage2(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_Visible(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.Visible);
            // Two values go back to Lua: the success flag first, then the property value.
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int set_Visible(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            System.Boolean v;
            // The new value sits in slot 2, after the object whose property is being set.
            checkType(l,2,out v);
            self.Visible=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_TexWidth(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.TexWidth);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute]
    static public int get_TexHeight(IntPtr l) {
        try {
            Game.UI.ImageWrapper self=(Game.UI.ImageWrapper)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.TexHeight);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(IntPtr l) {
        getTypeTable(l,"Game.UI.ImageWrapper");
        addMember(l,Initialize);
        addMember(l,LoadImage);
        addMember(l,LoadImage2);
        // The final true registers Visible as an instance member. Because it has both a getter and
        // a setter, Lua can read it and assign it.
        addMember(l,"Visible",get_Visible,set_Visible,true);
        // A null setter leaves TexWidth, and TexHeight below, read-only from Lua.
        addMember(l,"TexWidth",get_TexWidth,null,true);
        addMember(l,"TexHeight",get_TexHeight,null,true);
        // Runs last, after every member has been added to the table opened by getTypeTable.
        // Passing Image as the parent type lets Lua reach Image members that this wrapper does not
        // bind itself.
        createTypeMetatable(l,null, typeof(Game.UI.ImageWrapper),typeof(UnityEngine.UI.Image));
    }
}
