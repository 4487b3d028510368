/*
 * Exposes an ETCJoystick to Lua as a visible property plus Drag, SetScreenPos and ReSet. Each
 * binding takes the joystick from slot 1 and any coordinates from slots 2 and 3. Drag builds a
 * pointer event in code and hands it to the joystick's OnDrag, so a script can move the joystick
 * without touch input.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
public class lua_joystick : LuaObject
{
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_visible(IntPtr l)
    {
        try
        {
            ETCJoystick eTCJoystick = (ETCJoystick) LuaObject.checkSelf(l);
            bool b;
            LuaObject.checkType(l, 2, out b);
            eTCJoystick.visible = b;
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_visible(IntPtr l)
    {
        try
        {
            LuaObject.pushValue(l, ((ETCJoystick) LuaObject.checkSelf(l)).visible);
            return LuaObject.ok(l, 1);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int drag(IntPtr l)
    {
        try
        {
            ETCJoystick instance = (ETCJoystick) LuaObject.checkSelf(l);
            float f;
            LuaObject.checkType(l, 2, out f);
            float f2;
            LuaObject.checkType(l, 3, out f2);
            // The EventSystem is fetched from the joystick's own GameObject, not from
            // EventSystem.current.
            PointerEventData pointerEventData = new PointerEventData(instance.GetComponent<EventSystem>());
            // The position is the screen point from slots 2 and 3. The press point is the thumb's
            // current position, with z dropped by the conversion to Vector2.
            pointerEventData.position = new Vector2(f, f2);
            pointerEventData.pressPosition = instance.thumb.position;
            // OnDrag is called directly, so the event system does not route this event.
            instance.OnDrag(pointerEventData);
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SetScreenPos(IntPtr l)
    {
        try
        {
            ETCJoystick instance = (ETCJoystick) LuaObject.checkSelf(l);
            float f;
            LuaObject.checkType(l, 2, out f);
            float f2;
            LuaObject.checkType(l, 3, out f2);
            // Slots 2 and 3 form the Vector2 passed to SetScreenPos.
            instance.SetScreenPos(new Vector2(f, f2));
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Reset(IntPtr l)
    {
        try
        {
            ((ETCJoystick) LuaObject.checkSelf(l)).ReSet();
            return LuaObject.ok(l, 0);
        }
        catch (Exception exception)
        {
            return LuaObject.error(l, exception);
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "ETCJoystick");
        // visible gets both a getter and a setter, so Lua can read and assign it.
        LuaObject.addMember(l, "visible", get_visible, set_visible, true);
        LuaUtil.addMember(l, drag, "Drag", true);
        LuaUtil.addMember(l, SetScreenPos, "SetScreenPos", true);
        // The Lua name is ReSet, matching the joystick method rather than the C# binding name
        // Reset.
        LuaUtil.addMember(l, Reset, "ReSet", true);
        LuaObject.createTypeMetatable(l, null, typeof (ETCJoystick));
    }
}
