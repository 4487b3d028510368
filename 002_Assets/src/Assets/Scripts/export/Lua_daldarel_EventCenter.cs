/*
 * Exposes static Lua-callable functions that drain event queues held in static lists on
 * GUIEventForwarder and EventCenter into a Lua table. Lua calls each Get function with a table at
 * the top of the stack. The function writes queued values into that table at consecutive integer
 * keys. It then pushes integers that tell Lua how to split the flat array back into records, and
 * clears the queues it read. Because every call consumes what it returns, two Lua callers polling
 * the same function would each see only part of the events. reg binds the functions into the Lua
 * type table for daldarel.EventCenter.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using SLua;
using daldarel;
using daldarel.ui;
/// <summary>
/// Every writer below pushes a value and then stores it with lua_rawseti(l, -2, k), so the target
/// is whatever sat at the top of the stack on entry. A caller that does not leave a table there
/// makes those writes fail.
/// </summary>
public class Lua_daldarel_EventCenter : LuaObject {

    /// <summary>
    /// Flattens the six generic UI queues into one array. Void events take one slot each, position
    /// events take three, and every other kind takes two. It then returns five segment start keys
    /// plus the total slot count.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetNewUIEvent(IntPtr l) {
        try {
            // When all six queues are empty, the table is left untouched and no values are
            // returned, so Lua can treat an empty return as nothing to process.
            if (GUIEventForwarder.UIVoidEvent.Count > 0 || GUIEventForwarder.UIListEvent.Count > 0 || GUIEventForwarder.UIFloatEvent.Count > 0 || GUIEventForwarder.UIBoolEvent.Count > 0 || GUIEventForwarder.UIStringEvent.Count > 0 || GUIEventForwarder.UIPositionEvent.Count > 0)
            {
                // Keys are 1-based, and index always holds the next free key, so each segment's
                // start equals index at the moment its loop begins.
                int index = 1;
             
                // Void events carry only an id, one slot each, and they fill keys 1 to
                // listStartIdx-1 with no start key of their own.
                for (int i = 0; i < GUIEventForwarder.UIVoidEvent.Count; i++)
                {
                    int uiEv = GUIEventForwarder.UIVoidEvent[i];
                    pushValue(l, uiEv);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIVoidEvent.Clear();


                // Each start key is captured before its loop, so an empty queue gives the same
                // start key as the next segment, making its length zero.
                int listStartIdx = index;
                // Each list event writes its id and then its index, and that pair order is what
                // Lua must read back.
                for (int i = 0; i < GUIEventForwarder.UIListEvent.Count; i++)
                {
                    GUIEventForwarder.ListVal uiEv = GUIEventForwarder.UIListEvent[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.index);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIListEvent.Clear();


                // Bool events come before float events in the table and in the returned start
                // keys, even though the emptiness check names float first.
                int boolStartIdx = index;
                for (int i = 0; i < GUIEventForwarder.UIBoolEvent.Count; i++)
                {
                    GUIEventForwarder.BoolVal uiEv = GUIEventForwarder.UIBoolEvent[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.isOn);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIBoolEvent.Clear();

                int floatStartIdx = index;
                for (int i = 0; i < GUIEventForwarder.UIFloatEvent.Count; i++)
                {
                    GUIEventForwarder.FloatVal uiEv = GUIEventForwarder.UIFloatEvent[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.value);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIFloatEvent.Clear();

                // Each string event writes its id and then its string value.
                int stringStartIdx = index;
                for (int i = 0; i < GUIEventForwarder.UIStringEvent.Count; i++)
                {
                    GUIEventForwarder.StringVal uiEv = GUIEventForwarder.UIStringEvent[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.value);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIStringEvent.Clear();


                // Position events take three slots: id, x and y.
                int positionStartIdx = index;
                for (int i = 0; i < GUIEventForwarder.UIPositionEvent.Count; i++)
                {
                    GUIEventForwarder.PositionVal uiEv = GUIEventForwarder.UIPositionEvent[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.UIPositionEvent.Clear();

                // Lua receives the returned integers in this order: list, bool, float, string and
                // position start keys, then the last used key.
                LuaDLL.lua_pushinteger(l, listStartIdx);
                LuaDLL.lua_pushinteger(l, boolStartIdx);
                LuaDLL.lua_pushinteger(l, floatStartIdx);
                LuaDLL.lua_pushinteger(l, stringStartIdx);
                LuaDLL.lua_pushinteger(l, positionStartIdx);
                // Example: 2 void, 1 list and 1 position event give void at 1–2, list at 3–4,
                // bool, float, string and position all starting at 5, position at 5–7. The last
                // value pushed is 7.
                LuaDLL.lua_pushinteger(l, index - 1);

                // Six integers were pushed after the table writes, so six values are returned to
                // Lua.
                return ok(l, 6);
            }
            

            return ok(l, 0);
            
        }
        catch (Exception e) {
            // If anything throws midway, the queues already drained have been cleared, while later
            // ones keep their contents for the next call.
            return error(l,e);
        }
    }
	
	/// <summary>
	/// Returns EventCenter.EventDirty and resets it to 0, so each nonzero value is seen by only one
	/// call.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetEventFlag(IntPtr l) {
        try {

            LuaDLL.lua_pushinteger(l, EventCenter.EventDirty);
            // The reset comes after the push, so the returned value is the one read before
            // clearing. The next call reports 0 unless EventCenter sets the flag again.
            EventCenter.EventDirty = 0;

            return ok(l, 1);

        }
        catch (Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Flattens eleven GUI interaction queues into one array. Each record width is fixed by its
    /// kind: buttons, pointer and long-tap events take 2 slots, sliders and toggles take 3, SR
    /// events take 4, and drags take 6. It returns ten start keys plus the last used key.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetUIEvent(IntPtr l) {
        try {
            // The emptiness check covers the same eleven queues that the loops drain, so a call
            // never returns early while one of them has events.
            if (GUIEventForwarder.BtnClicked.Count > 0 || GUIEventForwarder.ToggleToggled.Count > 0 || GUIEventForwarder.SliderValueChanged.Count > 0 || GUIEventForwarder.SRValChanged.Count > 0 || GUIEventForwarder.BtnPointerDown.Count > 0 || GUIEventForwarder.BtnPointerUp.Count > 0 || GUIEventForwarder.LongTapStartEventList.Count > 0 || GUIEventForwarder.LongTapEventList.Count > 0 || GUIEventForwarder.LongTapEndEventList.Count > 0 || GUIEventForwarder.DragEventList.Count > 0 || GUIEventForwarder.DragEndEventList.Count > 0)
            {
                // Keys start at 1, and index is the next free key throughout.
                int index = 1;
               
                // Clicked buttons always start at key 1, which is why no start key is returned for
                // them; the first returned value is where slider events begin.
                for (int i = 0; i < GUIEventForwarder.BtnClicked.Count; i++)
                {
                    GUIEventForwarder.BtnVal uiEv = GUIEventForwarder.BtnClicked[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.BtnClicked.Clear();

                int SliderValueChangedIdx = index;

                // Each slider record holds its id, the value and inst_id, in that order.
                for (int i = 0; i < GUIEventForwarder.SliderValueChanged.Count; i++)
                {
                    GUIEventForwarder.SiliderValue uiEv = GUIEventForwarder.SliderValueChanged[i];

                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.val);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.SliderValueChanged.Clear();

                // Toggles are written after sliders, so their start key follows the slider
                // segment, even though the emptiness check names toggles first.
                int ToggleChangedIdx = index;
                for (int i = 0; i < GUIEventForwarder.ToggleToggled.Count; i++)
                {
					
                    GUIEventForwarder.ToggleEvent uiEv = GUIEventForwarder.ToggleToggled[i];
					
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
					
					
                    pushValue(l, uiEv.isOn);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
					
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
					
                } GUIEventForwarder.ToggleToggled.Clear();

                int SRValChangedIdx = index;
				
                // SR records take four slots: id, x, y and inst_id.
                for (int i = 0; i < GUIEventForwarder.SRValChanged.Count; i++)
                {
                    GUIEventForwarder.SREvent uiEv = GUIEventForwarder.SRValChanged[i];
					
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
					
                    pushValue(l, uiEv.x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
					
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.SRValChanged.Clear();

                // Pointer-down and pointer-up records share BtnVal and use the same two-slot
                // layout as clicks.
                int BtnPointerDownIdx = index;
                for (int i = 0; i < GUIEventForwarder.BtnPointerDown.Count; i++)
                {
                    GUIEventForwarder.BtnVal uiEv = GUIEventForwarder.BtnPointerDown[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.BtnPointerDown.Clear();

                int BtnPointerUpIdx = index;
                for (int i = 0; i < GUIEventForwarder.BtnPointerUp.Count; i++)
                {
                    GUIEventForwarder.BtnVal uiEv = GUIEventForwarder.BtnPointerUp[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.BtnPointerUp.Clear();

                // The three long-tap phases each use two slots, id and inst_id. They are kept in
                // separate segments so Lua can tell start, hold and end apart by key range.
                int LongTapStartIdx = index;
                for (int i = 0; i < GUIEventForwarder.LongTapStartEventList.Count; i++)
                {
                    GUIEventForwarder.LongTapStartEvent uiEv = GUIEventForwarder.LongTapStartEventList[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.LongTapStartEventList.Clear();

                int LongTapEventIdx = index;
                for (int i = 0; i < GUIEventForwarder.LongTapEventList.Count; i++)
                {
                    GUIEventForwarder.LongTapEvent uiEv = GUIEventForwarder.LongTapEventList[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.LongTapEventList.Clear();

                int LongTapEndIdx = index;
                for (int i = 0; i < GUIEventForwarder.LongTapEndEventList.Count; i++)
                {
                    GUIEventForwarder.LongTapEndEvent uiEv = GUIEventForwarder.LongTapEndEventList[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.LongTapEndEventList.Clear();

                int DragIdx = index;
                // Drag records take six slots: id, inst_id, x, y, pos_x and pos_y.
                for (int i = 0; i < GUIEventForwarder.DragEventList.Count; i++)
                {
                    GUIEventForwarder.DR uiEv = GUIEventForwarder.DragEventList[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.pos_x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.pos_y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.DragEventList.Clear();
				
                int DragEndIdx = index;
                // Drag-end events share the DR type and the six-slot layout of drag events.
                for (int i = 0; i < GUIEventForwarder.DragEndEventList.Count; i++)
                {
                    GUIEventForwarder.DR uiEv = GUIEventForwarder.DragEndEventList[i];
                    pushValue(l, uiEv.id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.inst_id);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.pos_x);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                    pushValue(l, uiEv.pos_y);
                    LuaDLL.lua_rawseti(l, -2, index); index++;
                } GUIEventForwarder.DragEndEventList.Clear();

                // Return order: slider, toggle, SR, pointer-down, pointer-up, long-tap start,
                // long-tap, long-tap end, drag and drag-end start keys, then the last used key.
                LuaDLL.lua_pushinteger(l, SliderValueChangedIdx);
                LuaDLL.lua_pushinteger(l, ToggleChangedIdx);
                LuaDLL.lua_pushinteger(l, SRValChangedIdx);
                LuaDLL.lua_pushinteger(l, BtnPointerDownIdx);
                LuaDLL.lua_pushinteger(l, BtnPointerUpIdx);
                LuaDLL.lua_pushinteger(l, LongTapStartIdx);
                LuaDLL.lua_pushinteger(l, LongTapEventIdx);
                LuaDLL.lua_pushinteger(l, LongTapEndIdx);
                LuaDLL.lua_pushinteger(l, DragIdx);
                LuaDLL.lua_pushinteger(l, DragEndIdx);
                // Example: 1 click and 1 slider event fill keys 1–2 and 3–5, the slider start key
                // is 3, every later start key is 6, and the last value pushed is 5.
                LuaDLL.lua_pushinteger(l, index - 1);
                
                
                
                // Eleven integers were pushed, so eleven values are returned.
                return ok(l, 11);
            }
            
            return ok(l, 0);
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Writes input events and then joystick events as variable-length records, and returns how
    /// many of each there were, not how many slots they used. Lua must therefore read each type
    /// code to know how many slots follow it.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetInputEvent(IntPtr l)
    {
        try {
            if (EventCenter.inputEvents.Count > 0 || EventCenter.joystickEvents.Count > 0)
            {
                // This counter is 0-based, and each write uses index + 1, so the table keys still
                // begin at 1.
                int index = 0;
                List<EventCenter.InputEvent> inputEvs = EventCenter.inputEvents;
                List<EventCenter.JoystickEvent> jsEvs = EventCenter.joystickEvents;
                for (int i = 0; i < inputEvs.Count; i++)
                {
                    // Every input record begins with its type as an int and then gest.
                    pushValue(l, (int)inputEvs[i].type);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                    pushValue(l, inputEvs[i].gest);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                    // Only Slide and KeyUp input events add a third slot holding data; every other
                    // input type uses two.
                    if (inputEvs[i].type == EventCenter.InputType.Slide || inputEvs[i].type == EventCenter.InputType.KeyUp)
                    {
                        pushValue(l, inputEvs[i].data);
                        LuaDLL.lua_rawseti(l, -2, index + 1);
                        index++;
                    }
                }
                for (int i = 0; i < jsEvs.Count; i++)
                {
                    // Joystick records hold only the type code unless the type is JoystickMove,
                    // which adds pos.x, pos.y and pos.z.
                    pushValue(l, (int)jsEvs[i].type);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                    if (jsEvs[i].type == EventCenter.InputType.JoystickMove)
                    {
                        pushValue(l, jsEvs[i].pos.x);
                        LuaDLL.lua_rawseti(l, -2, index + 1);
                        index++;
                        pushValue(l, jsEvs[i].pos.y);
                        LuaDLL.lua_rawseti(l, -2, index + 1);
                        index++;
                        pushValue(l, jsEvs[i].pos.z);
                        LuaDLL.lua_rawseti(l, -2, index + 1);
                        index++;
                    }
                }

                // Example: one input event of another type, one KeyUp and one JoystickMove fill
                // keys 1–2, 3–5 and 6–9, and the call returns 2 and 1.
                LuaDLL.lua_pushinteger(l, inputEvs.Count);
                LuaDLL.lua_pushinteger(l, jsEvs.Count);
                // The counts are pushed before the lists are cleared, because clearing first would
                // report zero.
                inputEvs.Clear();
                jsEvs.Clear();
                return ok(l, 2);
            }

            return ok(l, 0);
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Returns the ids that left view and then the ids that entered view, followed by the leave
    /// count and the enter count.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetAOIEvent(IntPtr l) {
        try {
            if (EventCenter.EnterViewEvent.Count > 0 || EventCenter.LeaveViewEvent.Count > 0)
            {
                int index = 0;

                List<int> leaveEvt = EventCenter.LeaveViewEvent;
                // Leave ids fill keys 1 through the leave count, and enter ids follow straight
                // after, so Lua splits the array using the first returned count.
                for (int i = 0; i < leaveEvt.Count; i++)
                {
                    pushValue(l, leaveEvt[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }

                List<int> enterEvt = EventCenter.EnterViewEvent;
                for (int i = 0; i < enterEvt.Count; i++)
                {
                    pushValue(l, enterEvt[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }

                LuaDLL.lua_pushinteger(l, leaveEvt.Count);
                LuaDLL.lua_pushinteger(l, enterEvt.Count);
                
                // The queues are cleared only after both counts are pushed, since Count is read
                // from the same lists.
                leaveEvt.Clear();
                enterEvt.Clear();

                return ok(l, 2);
            }
            

            return ok(l, 0);
            
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Drains the scene-loaded, asset-bundle-loaded and effect-ended queues and reports loading
    /// progress. It returns three counts and then the progress value.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetResEvent(IntPtr l) {
        try {

            // A progress value of zero or more triggers a return on its own, so Lua can receive
            // four values with all three counts at 0.
            if (EventCenter.sceneLoadedEvents.Count > 0 || EventCenter.psEndEvents.Count > 0 || EventCenter.LABEvents.Count > 0 || EventCenter.sceneLoadinggProgress >= 0)
            {
                int index = 0;
                List<EventCenter.ResEvent> evts;

                // 获取场景加载完成的事件
                evts = EventCenter.sceneLoadedEvents;
                for (int i = 0; i < evts.Count; i++)
                {
                    pushValue(l, evts[i].param);
                    // Here the key is advanced before the write, which gives the same 1-based keys
                    // as the index + 1 style used elsewhere.
                    index++;
                    LuaDLL.lua_rawseti(l, -2, index);
                }

                // 获取 AssetBundle 加载完毕的事件
                evts = EventCenter.LABEvents;
                // Asset-bundle entries come after scene entries, even though their count is pushed
                // second, matching this table order.
                for (int i = 0; i < evts.Count; i++)
                {
                    pushValue(l, evts[i].param);
                    index++;
                    LuaDLL.lua_rawseti(l, -2, index);
                }

                // 获取特效播放完成的事件
                List<GameObject> pss = EventCenter.psEndEvents;
                for (int i = 0; i < pss.Count; i++)
                {
                    // This segment stores the GameObjects themselves rather than ids.
                    pushValue(l, pss[i]);
                    index++;
                    LuaDLL.lua_rawseti(l, -2, index);
                }
                
                
                // push 事件数量
                LuaDLL.lua_pushinteger(l, EventCenter.sceneLoadedEvents.Count);
                LuaDLL.lua_pushinteger(l, EventCenter.LABEvents.Count);
                LuaDLL.lua_pushinteger(l, EventCenter.psEndEvents.Count);

                // The progress is returned as it was read, and only then is it reset.
                LuaDLL.lua_pushinteger(l, EventCenter.sceneLoadinggProgress);

                EventCenter.sceneLoadedEvents.Clear();
                EventCenter.LABEvents.Clear();
                EventCenter.psEndEvents.Clear();
                // Setting progress to -1 makes the >= 0 check false, so progress is reported once
                // per update from EventCenter.
                EventCenter.SetSceneLoadinggProgress(-1);

                return ok(l, 4);
            }
            

            return ok(l, 0);
            
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

    // 弃用的函数
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetAREvent(IntPtr l)
    {
        try
        {
            // Writes nothing and returns zero values regardless of any state.
            return ok(l, 0);
            
        }
        catch (Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// Reports camera permission changes by writing one fixed type code per queued event, then
    /// returns the number of events.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetCamPermEvent(IntPtr l)
    {
        try
        {
            if (EventCenter.camPermissionChangeEventList.Count > 0)
            {
                int index = 0;

                List<EventCenter.CamEvent> cevs = EventCenter.camPermissionChangeEventList;
                for (int i = 0; i < cevs.Count; i++)
                {
                    // The contents of each CamEvent are never read, so every entry is the
                    // StatuChange code and only the number of entries carries information.
                    pushValue(l, (int)EventCenter.CamEventType.StatuChange);
                    index++;
                    LuaDLL.lua_rawseti(l, -2, index);
                }
                LuaDLL.lua_pushinteger(l, cevs.Count);
                cevs.Clear();

                return ok(l, 1);
            }


            return ok(l, 0);

        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Writes animation-end ids and then animation-destroy ids, and returns the split point and the
    /// total number of entries.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetAnimEndEvent(IntPtr l)
    {
        try
        {
            if (EventCenter.animEndEvents.Count > 0 || EventCenter.animDestroyEvents.Count > 0)
            {
                int index = 0;
                List<int> aes = EventCenter.animEndEvents;
                for (int i = 0; i < aes.Count; i++)
                {
                    pushValue(l, aes[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }
                List<int> ades = EventCenter.animDestroyEvents;
                // desStartIdx holds the number of end entries, not a 1-based key, so the destroy
                // ids begin at key desStartIdx + 1. This differs from the start keys returned by
                // GetNewUIEvent and GetUIEvent.
                int desStartIdx = index;
                for (int i = 0; i < ades.Count; i++)
                {
                    pushValue(l, ades[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }

                // Example: 3 end ids and 2 destroy ids fill keys 1–5, and the call returns 3 and
                // 5.
                LuaDLL.lua_pushinteger(l, desStartIdx);
                LuaDLL.lua_pushinteger(l, index);
                aes.Clear();
                ades.Clear();
                return ok(l, 2);
            }

            return ok(l, 0);

        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetAnimFrameEvent(IntPtr l)
    {
        try
        {
            // Each frame event is a string stored in its own slot, and the single returned value
            // is the number of strings.
            if (EventCenter.animFrameEvents.Count > 0)
            {
                int index = 0;
                List<string> afs = EventCenter.animFrameEvents;
                for (int i = 0; i < afs.Count; i++)
                {
                    pushValue(l, afs[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }
                LuaDLL.lua_pushinteger(l, index);
                afs.Clear();
                return ok(l, 1);
            }

            return ok(l, 0);

        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    // 获取相机动画事件
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetCameraEvent(IntPtr l)
    {
        try
        {
            // This works like the frame events: one string per slot, a returned count, and then
            // the queue is cleared.
            if (EventCenter.cameraEvents.Count > 0)
            {
                int index = 0;
                List<string> cams = EventCenter.cameraEvents;
                for (int i = 0; i < cams.Count; i++)
                {
                    pushValue(l, cams[i]);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }
                LuaDLL.lua_pushinteger(l, index);
                cams.Clear();
                return ok(l, 1);
            }

            return ok(l, 0);

        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetVoiceEvent(IntPtr l)
    {
        try
        {
            // Each voice event takes two slots, type and then param.
            if (EventCenter.voiceEvents.Count > 0)
            {
                int index = 0;
                List<EventCenter.VoiceEvent> vies = EventCenter.voiceEvents;
                for (int i = 0; i < vies.Count; i++)
                {
                    pushValue(l, vies[i].type);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                    pushValue(l, vies[i].param);
                    LuaDLL.lua_rawseti(l, -2, index + 1);
                    index++;
                }
                // The returned value is the slot count, twice the number of voice events, not the
                // event count.
                LuaDLL.lua_pushinteger(l, index);
                vies.Clear();
                return ok(l, 1);
            }

            return ok(l, 0);

        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the queued start ids with their count; with nothing queued, it falls through to the
    /// final return of zero values.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetOnStartEvent(IntPtr l)
    {
        try
        {
            if (EventCenter.StartEvents.Count > 0)
            {
                int index = 1;
                List<int> tes = EventCenter.StartEvents;
                for (int i = 0; i < tes.Count; i++)
                {
                    pushValue(l, tes[i]);
                    LuaDLL.lua_rawseti(l, -2, index);
                    index++;
                }
                LuaDLL.lua_pushinteger(l, index - 1);
                tes.Clear();
                return ok(l, 1);
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        return ok(l, 0);
    }

    /// <summary>
    /// Works like GetOnStartEvent but on TimerUpEvents, and is exposed to Lua as GetTimerUp.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetTimerEvent(IntPtr l)
    {
        try
        {
            if (EventCenter.TimerUpEvents.Count > 0)
            {
                int index = 1;
                List<int> tes = EventCenter.TimerUpEvents;
                for (int i = 0; i < tes.Count; i++)
                {
                    pushValue(l, tes[i]);
                    LuaDLL.lua_rawseti(l, -2, index);
                    index++;
                }
                LuaDLL.lua_pushinteger(l, index - 1);
                tes.Clear();
                return ok(l, 1);
            }

        }
        catch (Exception e)
        {
            return error(l, e);
        }
        return ok(l, 0);
    }

    /// <summary>
    /// Works like GetOnStartEvent but on the UMsg id queue.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetUMsg(IntPtr l)
    {
        try
        {
            if (EventCenter.UMsg.Count > 0)
            {
                int index = 1;
                List<int> tes = EventCenter.UMsg;
                for (int i = 0; i < tes.Count; i++)
                {
                    pushValue(l, tes[i]);
                    LuaDLL.lua_rawseti(l, -2, index);
                    index++;
                }
                LuaDLL.lua_pushinteger(l, index - 1);
                tes.Clear();
                return ok(l, 1);
            }

        }
        catch (Exception e)
        {
            return error(l, e);
        }
        return ok(l, 0);
    }
	
    /// <summary>
    /// Returns isSyncLoadDone and then clears it, so a true result is delivered to only one call
    /// per time it is set.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int IsSyncLoadDone(IntPtr l) {
        try {
            pushValue(l, EventCenter.isSyncLoadDone);
            EventCenter.isSyncLoadDone = false;

            return ok(l, 1);
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

	
	/// <summary>
	/// Only mouse button 0 is checked, so the result is always 0 or 1 and never counts multiple
	/// touches.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int GetTouchCount(IntPtr l) {
        try {

            int count = 0;
					
            if (UnityEngine.Input.GetMouseButton(0))
            {
                count++;
            }
            LuaDLL.lua_pushinteger(l, count);
            return ok(l, 1);
        }
        catch (Exception e) {
            return error(l,e);
        }
    }

	/// <summary>
	/// Takes an int as the first Lua argument and applies it as the EventSystem's pixel drag
	/// threshold.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int SetDragThreshold(IntPtr l) {
        try {
				int threshold;
				checkType(l,1, out threshold);
				// The object is found by the name "EventSystem" on every call. If no object has
				// that name, GameObject.Find returns null, and the resulting exception is passed
				// to error.
				UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().pixelDragThreshold = threshold;
				return ok(l,0);
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

    /// <summary>
    /// Forwards to EventCenter.RegAREvent; UnregAREvent below forwards to the matching removal
    /// call.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int RegAREvent(IntPtr l)
    {
       
        try
        {
            EventCenter.RegAREvent();
            return ok(l, 0);
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    static public int UnregAREvent(IntPtr l)
    {

        try
        {
            EventCenter.UnregAREvent();
            return ok(l, 0);
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Adds every callback to the type table for daldarel.EventCenter, then builds its metatable.
    /// The metatable is tied to the C# EventCenter type.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"daldarel.EventCenter");
        LuaUtil.addMember(l, GetEventFlag, "GetEventFlag", false);
        LuaUtil.addMember(l, GetAOIEvent, "GetAOIEvent", false);
        LuaUtil.addMember(l, GetUIEvent, "GetUIEvent", false);
        LuaUtil.addMember(l, GetNewUIEvent, "GetNewUIEvent", false);
        LuaUtil.addMember(l, GetResEvent, "GetResEvent", false);
        LuaUtil.addMember(l, GetAREvent, "GetAREvent", false);
        LuaUtil.addMember(l, GetCamPermEvent, "GetCamPermEvent", false);
        // Some Lua names differ from the C# method names: GetInputEvent is GetInput,
        // GetAnimEndEvent is GetAnimEnd, GetAnimFrameEvent is GetAnimFrame and GetTimerEvent is
        // GetTimerUp. Lua scripts must use the registered names.
        LuaUtil.addMember(l, GetInputEvent, "GetInput", false);
        LuaUtil.addMember(l, GetAnimEndEvent, "GetAnimEnd", false);
        LuaUtil.addMember(l, GetAnimFrameEvent, "GetAnimFrame", false);
        LuaUtil.addMember(l, GetCameraEvent, "GetCameraEvent", false);
        LuaUtil.addMember(l, GetVoiceEvent, "GetVoiceEvent", false);
        LuaUtil.addMember(l, GetOnStartEvent, "GetOnStartEvent", false);
        LuaUtil.addMember(l, GetTimerEvent, "GetTimerUp", false);
        LuaUtil.addMember(l, IsSyncLoadDone, "IsSyncLoadDone", false);
        LuaUtil.addMember(l, GetUMsg, "GetUMsg", false);
		LuaUtil.addMember(l, GetTouchCount, "GetTouchCount", false);
		LuaUtil.addMember(l, SetDragThreshold, "SetDragThreshold", false);
        LuaUtil.addMember(l, RegAREvent, "RegAREvent", false);
        LuaUtil.addMember(l, UnregAREvent, "UnregAREvent", false);
        // This runs after all addMember calls so that the metatable is created from the type table
        // once it holds every member.
        createTypeMetatable(l,null, typeof(EventCenter));
    }
}
