/*
 * Exposes KListItemBase to Lua through SLua. Each static wrapper takes the target object from Lua
 * stack slot 1 and any arguments from slot 2 onward, then calls the matching member. It pushes
 * true followed by any result and returns how many values it pushed. Exceptions thrown inside a
 * wrapper are caught and handed to error instead of escaping into the native Lua caller. reg
 * builds the type table, binds the methods and property accessors, and links the metatable to
 * KContainer so inherited members resolve through that type's binding.
 */
using System;
using Game.UI.UIComponent;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Scripting;

/// <summary>
/// Preserve stops Unity's managed code stripping from removing this class and its members.
/// </summary>
[Preserve]
public class Lua_Game_UI_UIComponent_KListItemBase : LuaObject
{
    /// <summary>
    /// MonoPInvokeCallback lets the method be passed to native Lua as a function pointer in AOT
    /// builds such as IL2CPP; the returned int is the number of values left on the Lua stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int OnPointerClick(IntPtr l)
    {
        try
        {
            // checkSelf resolves the object the method was called on (slot 1, as with Lua colon
            // syntax); if that object is not a KListItemBase, the cast throws and the catch below
            // reports it.
            KListItemBase self = (KListItemBase)checkSelf(l);
            PointerEventData eventData = null;
            // Slot 2 is the first real argument because slot 1 holds self.
            checkType<PointerEventData>(l, 2, out eventData);
            self.OnPointerClick(eventData);
            // A lone true is the success flag; a void method has nothing else to return, so the
            // count is 1.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Turns the exception into the Lua-side failure result rather than letting it unwind
            // across the native boundary.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int SetDataDirty(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            // Same shape as OnPointerClick but with no arguments to read.
            self.SetDataDirty();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int DoRefreshData(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            self.DoRefreshData();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int GetResourceClone(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            string name = null;
            checkType(l, 2, out name);
            GameObject clone = self.GetResourceClone(name);
            // Success flag first, then the clone, so Lua receives two values; the return count
            // must match what was pushed.
            pushValue(l, true);
            pushValue(l, clone);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int GetResourceCloneComponent(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            string name = null;
            checkType(l, 2, out name);
            // Lua cannot supply a type parameter, so the generic argument is fixed at Component
            // and Lua gets whatever that instantiation returns for the name.
            Component component = self.GetResourceCloneComponent<Component>(name);
            pushValue(l, true);
            pushValue(l, component);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_Index(IntPtr l)
    {
        try
        {
            // Getters follow one pattern: push true, push the property value, return 2.
            KListItemBase self = (KListItemBase)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Index);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Index(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            int value;
            // Index is read from slot 2 as an int before being assigned.
            checkType(l, 2, out value);
            self.Index = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_Data(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Data);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_Data(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            object value;
            // Data is typed object, so any Lua value that checkType<object> converts is accepted.
            checkType<object>(l, 2, out value);
            self.Data = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_IsSelected(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsSelected);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_IsSelected(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            bool value;
            // IsSelected expects a boolean in slot 2.
            checkType(l, 2, out value);
            self.IsSelected = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_onClick(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            pushValue(l, true);
            // reg gives onClick no setter, so Lua can read and use this object but cannot assign
            // the property.
            pushValue(l, self.onClick);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_List(IntPtr l)
    {
        try
        {
            KListItemBase self = (KListItemBase)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.List);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    public static void reg(IntPtr l)
    {
        // The full type name is the path under which Lua code reaches the binding.
        getTypeTable(l, "Game.UI.UIComponent.KListItemBase");
        // Methods are registered by delegate; their Lua names come from the method names.
        addMember(l, OnPointerClick);
        addMember(l, SetDataDirty);
        addMember(l, DoRefreshData);
        addMember(l, GetResourceClone);
        addMember(l, GetResourceCloneComponent);
        // Each property pairs a getter with a setter; the trailing true marks it as an instance
        // member.
        addMember(l, "Index", get_Index, set_Index, true);
        addMember(l, "Data", get_Data, set_Data, true);
        addMember(l, "IsSelected", get_IsSelected, set_IsSelected, true);
        // A null setter makes onClick and List read-only from Lua.
        addMember(l, "onClick", get_onClick, null, true);
        addMember(l, "List", get_List, null, true);
        // Passing KContainer as the base type lets lookups that miss here fall through to the
        // KContainer binding.
        createTypeMetatable(l, null, typeof(KListItemBase), typeof(KContainer));
    }
}
