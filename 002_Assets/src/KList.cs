/*
 * Exposes a KList UI list component to Lua scripts through SLua, with one static entry point per
 * method or property that Lua can call on a KList object. Each entry point takes the receiver from
 * stack slot 1 with checkSelf, reads the rest of the arguments from slots 2 and up, and calls the
 * C# member. It then pushes a true success flag and, for getters and value-returning methods, the
 * result, and returns how many values it pushed. Overloaded methods pick a C# overload from the
 * number of values on the Lua stack. reg ties everything together by filling the type table and
 * then building the metatable with KContainer as the base type.
 */
using SLua;
using System;
using System.Collections.Generic;
/// <summary>
/// Binding class that SLua uses to expose KList to Lua; it holds no state, and every member works
/// only with the Lua stack pointer it is given.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Game_UI_UIComponent_KList : LuaObject
{
    /// <summary>
    /// Reorders takes an int array and a bool from Lua and passes them straight to KList.Reorders;
    /// addExtraMembers registers it rather than reg.
    /// </summary>
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Reorders(IntPtr l)
    {
        try
        {
            // Slot 1 is the object Lua called the method on, because a Lua call written as
            // list:Reorders(t, b) passes the receiver first.
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int[] a1;
            // The array comes from stack slot 2 and the flag from slot 3, matching the order of
            // the C# parameters.
            checkType<int[]>(l, 2, out a1);
            bool a2;
            checkType(l, 3, out a2);
            self.Reorders(a1, a2);
            // Unlike the other bindings, this one finishes through ok(l, 0) instead of pushing a
            // true flag itself.
            return ok(l, 0);
        }
        catch (Exception e)
        {
            // Any exception from reading arguments or from KList is handed to error, and its
            // return value becomes the count reported to Lua, so the exception never crosses into
            // native code.
            return error(l, e);
        }
    }
    /// <summary>
    /// reg calls this after the standard members, and it adds Reorders to the same type table under
    /// an explicit name.
    /// </summary>
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public void addExtraMembers(IntPtr l)
    {
        // The name is passed as a string here, while reg's addMember calls take only the function.
        LuaUtil.addMember(l, Reorders, "Reorders", true);
    }
    /// <summary>
    /// Passes a string name from slot 2 to the list and returns the GameObject it gives back. Lua
    /// receives two values: true, then the object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetResourceFromTemplate(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            UnityEngine.GameObject ret = self.GetResourceFromTemplate(a1);
            // Two values are pushed, the success flag and then the result, which is why the method
            // returns 2.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads four integers from slots 2 to 5 in order and forwards them unchanged as the four
    /// padding arguments.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetPadding(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            int a3;
            checkType(l, 4, out a3);
            int a4;
            checkType(l, 5, out a4);
            self.SetPadding(a1, a2, a3, a4);
            // Methods without a result push only the success flag and report one return value.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Forwards two integers from slots 2 and 3 to SetGap.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetGap(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            self.SetGap(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Chooses between the two C# SetDirection overloads by argument count. The receiver counts as
    /// one of the values on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetDirection(IntPtr l)
    {
        try
        {
            // lua_gettop gives the total number of values on the stack, receiver included. For
            // example, list:SetDirection(d, n) gives 3 and list:SetDirection(d, n, m) gives 4.
            int count = LuaDLL.lua_gettop(l);

            if (count == 3)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                Game.UI.UIComponent.KList.KListDirection a1;
                // The direction comes from Lua as an integer and is cast to the enum. A C# enum
                // cast keeps any integer value, not just the named members.
                a1 = (Game.UI.UIComponent.KList.KListDirection)LuaDLL.luaL_checkinteger(l, 2);
                int a2;
                checkType(l, 3, out a2);
                self.SetDirection(a1, a2);
                pushValue(l, true);
                return 1;
            }
            else if (count == 4)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                Game.UI.UIComponent.KList.KListDirection a1;
                a1 = (Game.UI.UIComponent.KList.KListDirection)LuaDLL.luaL_checkinteger(l, 2);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                self.SetDirection(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            // If neither count matches, nothing is called, and Lua gets false plus an explanatory
            // message as its two return values.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SetDirection to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns whatever AddSelectedChangeListener gives back, pushed after the true flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddSelectedChangeListener(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            var ret = self.AddSelectedChangeListener();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Like AddSelectedChangeListener, this pushes the listener call's result as the second return
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddItemClickListener(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            var ret = self.AddItemClickListener();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Forwards two integers from slots 2 and 3 to CreateItems, with no result returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CreateItems(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            self.CreateItems(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Dispatches between two SetDataList forms by stack size. With 4 values it uses the generic
    /// overload fixed to KListItem. With 5 values the item type comes from Lua as a System.Type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetDataList(IntPtr l)
    {
        try
        {
            int count = LuaDLL.lua_gettop(l);

            // Count 4 means receiver, data list, integer and callback. For example,
            // list:SetDataList(data, 0, fn) pushes exactly these four values.
            if (count == 4)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                System.Collections.IList a1;
                checkType(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                System.Action a3;
                checkDelegate<System.Action>(l, 4, out a3);
                // The generic type argument is fixed to KListItem, so from Lua this form always
                // uses that item type.
                self.SetDataList<Game.UI.UIComponent.KListItem>(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (count == 5)
            {
                // In the five-value form each argument sits one slot later, because the Type
                // occupies slot 2.
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                System.Type a1;
                checkType(l, 2, out a1);
                System.Collections.IList a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                System.Action a4;
                checkDelegate<System.Action>(l, 5, out a4);
                // Here the non-generic overload receives the runtime Type instead of a
                // compile-time type argument.
                self.SetDataList(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
            // Any other argument count returns false and a message without touching the list.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SetDataList to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Two Lua call shapes are handled: a bool alone, or a data object followed by a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddItem(IntPtr l)
    {
        try
        {
            int count = LuaDLL.lua_gettop(l);

            // Count 2 is the receiver plus one bool, for example list:AddItem(true).
            if (count == 2)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                System.Boolean a1;
                checkType(l, 2, out a1);
                self.AddItem(a1);
                pushValue(l, true);
                return 1;
            }
            else if (count == 3)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                System.Object a1;
                // With count 3, slot 2 is read as a plain object, so any Lua value SLua can
                // convert to object is accepted as the data.
                checkType<System.Object>(l, 2, out a1);
                System.Boolean a2;
                checkType(l, 3, out a2);
                // The data form calls the generic AddItem with KListItem as the item type.
                self.AddItem<Game.UI.UIComponent.KListItem>(a1, a2);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function AddItem to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Like AddItem, but each form also takes an integer position before the bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddItemAt(IntPtr l)
    {
        try
        {
            int count = LuaDLL.lua_gettop(l);

            // Count 3 is receiver, integer position and bool, for example list:AddItemAt(2,
            // false).
            if (count == 3)
            {
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                int a1;
                checkType(l, 2, out a1);
                System.Boolean a2;
                checkType(l, 3, out a2);
                self.AddItemAt(a1, a2);
                pushValue(l, true);
                return 1;
            }
            else if (count == 4)
            {
                // Count 4 moves the position to slot 3 and the bool to slot 4, because the data
                // object takes slot 2.
                Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
                System.Object a1;
                checkType<System.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                System.Boolean a3;
                checkType(l, 4, out a3);
                // The data form again fixes the generic item type to KListItem.
                self.AddItemAt<Game.UI.UIComponent.KListItem>(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function AddItemAt to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Calls DoLayout with no arguments and pushes only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int DoLayout(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            self.DoLayout();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Passes the integer in slot 2 to RemoveItemAt.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int RemoveItemAt(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            self.RemoveItemAt(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Calls RemoveAll with no arguments.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int RemoveAll(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            self.RemoveAll();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Forwards two integers from slots 2 and 3 to RemoveItemRangle in the same order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int RemoveItemRangle(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            self.RemoveItemRangle(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Looks up an item by the integer in slot 2 and returns it to Lua after the true flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetItemAt(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            Game.UI.UIComponent.KListItem ret = self.GetItemAt(a1);
            pushValue(l, true);
            // The cast to Component picks the pushValue overload for Unity components, so Lua gets
            // the item as a Unity object.
            pushValue(l, (UnityEngine.Component)ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns the GameObject that GetChildAt gives for the integer in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetChildAt(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            UnityEngine.GameObject ret = self.GetChildAt(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pushes the value GetItemCount returns as the second result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetItemCount(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            var ret = self.GetItemCount();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Read-only property getter: reg registers it with a null setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ItemList(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            // The explicit KListItem type argument selects the generic pushValue overload for the
            // ItemList value.
            pushValue<Game.UI.UIComponent.KListItem>(l, self.ItemList);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_IsExecutingCoroutine(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsExecutingCoroutine);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// This getter and the three after it follow the same pattern: push true, then the property
    /// value, and return 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_TopToBottomGap(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TopToBottomGap);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_LeftToRightGap(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.LeftToRightGap);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_TopToBottomCount(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TopToBottomCount);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_LeftToRightCount(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.LeftToRightCount);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Getter for Padding; reg pairs it with set_Padding, so Lua can both read and write this
    /// property.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_Padding(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            // Padding is boxed to object, so the object overload of pushValue is used.
            pushValue(l, (object)self.Padding);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_Padding(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            Game.UI.UIComponent.KList.KListPadding v;
            // checkValueType reads slot 2 as a KListPadding value and assigns it whole; no field
            // is updated on its own.
            checkValueType<Game.UI.UIComponent.KList.KListPadding>(l, 2, out v);
            self.Padding = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_Direction(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            // The direction goes to Lua as its integer value through pushEnum, matching how
            // set_Direction reads it back with luaL_checkinteger.
            pushEnum(l, (int)self.Direction);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_Direction(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            Game.UI.UIComponent.KList.KListDirection v;
            // The same integer-to-enum cast as in SetDirection, so any integer Lua passes becomes
            // the enum value stored in Direction.
            v = (Game.UI.UIComponent.KList.KListDirection)LuaDLL.luaL_checkinteger(l, 2);
            self.Direction = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ItemSize(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.ItemSize);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Setter for ItemSize; the value from slot 2 is read as a UnityEngine.Vector2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_ItemSize(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            UnityEngine.Vector2 v;
            checkType(l, 2, out v);
            self.ItemSize = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_SelectedItem(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            // SelectedItem is cast to Component to choose the Unity-object overload of pushValue,
            // as in GetItemAt.
            pushValue(l, (UnityEngine.Component)self.SelectedItem);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_onSelectedIndexChanged(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            // The event or delegate value is boxed to object before pushing; reg gives this
            // property no setter.
            pushValue(l, (object)self.onSelectedIndexChanged);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_onItemClick(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, (object)self.onItemClick);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_SelectedIndex(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.SelectedIndex);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Assigns the integer in slot 2 to SelectedIndex, so Lua writes go through the C# property
    /// setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_SelectedIndex(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.SelectedIndex = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads an integer key from slot 2 and returns the KList indexer result for it, cast to
    /// Component for pushing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int getItem(IntPtr l)
    {
        try
        {
            Game.UI.UIComponent.KList self = (Game.UI.UIComponent.KList)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            var ret = self[a1];
            pushValue(l, true);
            pushValue(l, (UnityEngine.Component)ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Builds the Lua type for KList. The type table is opened first, then methods and properties
    /// are added, and the metatable is created last with KContainer as the base.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        // Every addMember call that follows adds to the table opened here, so this call has to
        // come first.
        getTypeTable(l, "Game.UI.UIComponent.KList");
        // These calls register methods by function only, while the property registrations below
        // pass an explicit name.
        addMember(l, GetResourceFromTemplate);
        addMember(l, SetPadding);
        addMember(l, SetGap);
        addMember(l, SetDirection);
        addMember(l, AddSelectedChangeListener);
        addMember(l, AddItemClickListener);
        addMember(l, CreateItems);
        addMember(l, SetDataList);
        addMember(l, AddItem);
        addMember(l, AddItemAt);
        addMember(l, DoLayout);
        addMember(l, RemoveItemAt);
        addMember(l, RemoveAll);
        addMember(l, RemoveItemRangle);
        addMember(l, GetItemAt);
        addMember(l, GetChildAt);
        addMember(l, GetItemCount);
        addMember(l, getItem);
        // Adds Reorders through addExtraMembers, after the standard methods and before the
        // properties.
        addExtraMembers(l);
        // Properties registered with a null setter get only their getter bound. ItemList, the gap
        // and count values, SelectedItem and the two event members are read-only from Lua this
        // way.
        addMember(l, "ItemList", get_ItemList, null, true);
        addMember(l, "IsExecutingCoroutine", get_IsExecutingCoroutine, null, true);
        addMember(l, "TopToBottomGap", get_TopToBottomGap, null, true);
        addMember(l, "LeftToRightGap", get_LeftToRightGap, null, true);
        addMember(l, "TopToBottomCount", get_TopToBottomCount, null, true);
        addMember(l, "LeftToRightCount", get_LeftToRightCount, null, true);
        // Padding, Direction, ItemSize and SelectedIndex are the only properties registered with
        // both a getter and a setter.
        addMember(l, "Padding", get_Padding, set_Padding, true);
        addMember(l, "Direction", get_Direction, set_Direction, true);
        addMember(l, "ItemSize", get_ItemSize, set_ItemSize, true);
        addMember(l, "SelectedItem", get_SelectedItem, null, true);
        addMember(l, "onSelectedIndexChanged", get_onSelectedIndexChanged, null, true);
        addMember(l, "onItemClick", get_onItemClick, null, true);
        addMember(l, "SelectedIndex", get_SelectedIndex, set_SelectedIndex, true);
        // This comes after all members are added. Passing KContainer as the base type links
        // KList's Lua type to the base class's type.
        createTypeMetatable(l, null, typeof(Game.UI.UIComponent.KList), typeof(Game.UI.UIComponent.KContainer));
    }
}
