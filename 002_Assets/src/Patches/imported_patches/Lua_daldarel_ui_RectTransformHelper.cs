/*
 * Gives Lua access to RectTransformHelper and to two layout calculations. The _s functions reach
 * SetMargin, SetPivotSmart and SetAnchorSmart, and the two SetPivotSmart_s and SetAnchorSmart_s
 * choose an overload from the number or types of Lua arguments. The extra members fix some boolean
 * arguments of those helpers. They also add GetPreferredSize, which reports Unity's preferred
 * layout size, and RecalculateSize, which sizes an object to cover its active children. reg adds
 * the _s functions, then the extra members, and finally the metatable with a constructor that
 * returns a new helper.
 */
using System;
using SLua;
using daldarel;
using daldarel.ui;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Scripting;

/// <summary>
/// Preserve keeps Unity's code stripping from removing this class.
/// </summary>
[Preserve]
public class Lua_daldarel_ui_RectTransformHelper : LuaObject
{
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetPivotSmart(IntPtr l)
    {
        int result;
        try
        {
            RectTransform target;
            LuaObject.checkType<RectTransform>(l, 1, out target);
            float value;
            LuaObject.checkType(l, 2, out value);
            float value2;
            LuaObject.checkType(l, 3, out value2);
            // The third argument to SetPivotSmart is fixed to true. SetPivotSmart_s lets the
            // script pass that value itself.
            RectTransformHelper.SetPivotSmart(target, new Vector2(value, value2), true);
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetAnchorMaxSmart(IntPtr l)
    {
        int result;
        try
        {
            RectTransform target;
            LuaObject.checkType<RectTransform>(l, 1, out target);
            float value;
            LuaObject.checkType(l, 2, out value);
            float value2;
            LuaObject.checkType(l, 3, out value2);
            // Slots 2 and 3 are passed in the max and min positions. The true, true pair sets the
            // arguments SetAnchorSmart_s names isMax and isUnlockCanvasAutoResize.
            RectTransformHelper.SetAnchorSmart(target, value, value2, true, true);
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetAnchorMinSmart(IntPtr l)
    {
        int result;
        try
        {
            RectTransform target;
            LuaObject.checkType<RectTransform>(l, 1, out target);
            float value;
            LuaObject.checkType(l, 2, out value);
            float value2;
            LuaObject.checkType(l, 3, out value2);
            // Same call as SetAnchorMaxSmart except the isMax argument is false.
            RectTransformHelper.SetAnchorSmart(target, value, value2, false, true);
            return LuaObject.ok(l, 0);
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }

    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPreferredSize(IntPtr l)
    {
        int result;
        try
        {
            RectTransform transform;
            LuaObject.checkType<RectTransform>(l, 1, out transform);
            
            // LayoutUtility queries the layout components on the transform for their preferred
            // height and width.
            float height = LayoutUtility.GetPreferredHeight(transform);
            float width = LayoutUtility.GetPreferredWidth(transform);
            
            // The Rect only carries the size: its position is always (0,0). For example, preferred
            // width 120 and height 40 come back as Rect(0,0,120,40).
            Rect size = new Rect(new Vector2(0,0),new Vector2(width,height));
                
            LuaObject.pushValue(l,size);
            return LuaObject.ok(l, 1);
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }
    
    
    [daldarel.MonoPInvokeCallbackAttribute2017(typeof(LuaCSFunction))]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RecalculateSize(IntPtr l)
    {
        int result;
        try
        {
            GameObject gameObject;
            LuaObject.checkType<GameObject>(l, 1, out gameObject);

            // This RectTransform is the one resized at the end. The loop below reads only direct
            // children, not deeper descendants.
            RectTransform widgetRectTransform = gameObject.GetComponent<RectTransform>();

            Transform gameObjectTransform = gameObject.transform;
            float width = 0;
            float height = 0;
            for (int i = 0; i < gameObjectTransform.childCount; i++)
            {
                RectTransform childTransForm =
                    gameObjectTransform.GetChild(i).GetComponent<RectTransform>();

                // Only the child's own activeSelf flag is checked, so active children still count
                // while this object itself is inactive.
                if (childTransForm.gameObject.activeSelf == false)
                {
                    continue;
                }
                Vector2 widgetChildAnchoredPosition = childTransForm.anchoredPosition;
                Vector2 widgetChildSizeDelta = childTransForm.sizeDelta;
                // Width is the furthest right edge, anchoredPosition.x plus sizeDelta.x. A child
                // at (10,-20) with size (100,30) gives 110.
                if (width < widgetChildAnchoredPosition.x + widgetChildSizeDelta.x)
                {
                    width = widgetChildAnchoredPosition.x + widgetChildSizeDelta.x;
                }

                // Height treats y as growing downward: sizeDelta.y minus anchoredPosition.y gives
                // 30 - (-20) = 50 for the same child.
                if (height < widgetChildSizeDelta.y - widgetChildAnchoredPosition.y)
                {
                    height = widgetChildSizeDelta.y - widgetChildAnchoredPosition.y;
                }
            }
            
            // Both extents start at 0, so neither is ever negative. An object with no active
            // children is set to size (0,0).
            widgetRectTransform.sizeDelta = new Vector2(width, height);
            
            return LuaObject.ok(l, 0);

            
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }


    public static void addExtraMembers(IntPtr l)
    {
        LuaUtil.addMember(l, SetPivotSmart, "SetPivotSmart", false);
        LuaUtil.addMember(l, SetAnchorMaxSmart, "SetAnchorMaxSmart", false);
        LuaUtil.addMember(l, SetAnchorMinSmart, "SetAnchorMinSmart", false);
        LuaUtil.addMember(l, GetPreferredSize, "GetPreferredSize", false);
        LuaUtil.addMember(l,RecalculateSize,"RecalculateSize",false);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            var o = new RectTransformHelper();
            // Pushes true before the new object, the same success-then-value pair other bindings
            // get from ok. Returning 2 counts both.
            LuaObject.pushValue(l, true);
            LuaObject.pushValue(l, o);
            result = 2;
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int SetMargin_s(IntPtr l)
    {
        int result;
        try
        {
            RectTransform target = null;
            LuaObject.checkType(l, 1, out target);
            RectTransformHelper.MARGIN index = RectTransformHelper.MARGIN.TOP;
            // Slot 2 is read as an integer and cast straight to MARGIN. A C# enum cast accepts
            // integers with no named member as well.
            index = (RectTransformHelper.MARGIN)((int)LuaDLL.luaL_checkinteger(l, 2));
            float margin = 0f;
            LuaObject.checkType(l, 3, out margin);
            RectTransformHelper.SetMargin(target,index,margin);
            // Returns just true, with no value from SetMargin.
            LuaObject.pushValue(l, true);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaObject.error(l, e);
        }
        return result;
    }


    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int SetPivotSmart_s(IntPtr l)
    {
        try
        {
            // The overload is picked by argument count alone, and values of the wrong type fail
            // inside checkType.
            int num = LuaDLL.lua_gettop(l);
            // Three arguments: target, a Vector2 and a bool.
            if (num == 3)
            {
                RectTransform target2 = null;
                LuaObject.checkType<RectTransform>(l, 1, out target2);
                Vector2 originalPos;
                originalPos = default(Vector2);
                LuaObject.checkType(l, 2, out originalPos);
                bool xRight;
                xRight = false;
                LuaObject.checkType(l, 3, out xRight);
                RectTransformHelper.SetPivotSmart(target2,originalPos,xRight);
                LuaObject.pushValue(l,true);
                return 1;
            }
            else if (num == 5)
            {
                RectTransform target = null;
                LuaObject.checkType<RectTransform>(l, 1, out target);
                float rt = 0f;
                LuaObject.checkType(l, 2, out rt);
                int rn = 0;
                LuaObject.checkType(l, 3, out rn);
                bool isX = false;
                LuaObject.checkType(l, 4, out isX);
                bool isUnlockCanvasAutoResize = false;
                LuaObject.checkType(l, 5, out isUnlockCanvasAutoResize);
                RectTransformHelper.SetPivotSmart(target,rt,rn,isX,isUnlockCanvasAutoResize);
                LuaObject.pushValue(l,true);
                return 1;
            }
            // Any other count is not raised as an error. The script gets false plus a message
            // string as two results.
            LuaObject.pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SetPivotSmart to call");
            return 2;
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int SetAnchorSmart_s(IntPtr l)
    {
        try
        {
            int num = LuaDLL.lua_gettop(l);
            // Three arguments mean target plus two Vector2 values, passed as the max and then the
            // min position.
            if (num == 3)
            {
                RectTransform target3 = null;
                LuaObject.checkType<RectTransform>(l, 1, out target3);
                Vector2 maxOriginalPos;
                maxOriginalPos = default(Vector2);
                LuaObject.checkType(l, 2, out maxOriginalPos);
                Vector2 minOriginalPos;
                minOriginalPos = default(Vector2);
                LuaObject.checkType(l, 3, out minOriginalPos);
                RectTransformHelper.SetAnchorSmart(target3,maxOriginalPos,minOriginalPos);
                LuaObject.pushValue(l,true);
                return 1;
            }
            else
            {
                // matchType compares the arguments from slot 1 with the listed types. The float,
                // float form is tried before the float, int form, so a call that fits both lands
                // here.
                if (LuaObject.matchType(l, num, 1, typeof(RectTransform), typeof(float), typeof(float), typeof(bool), typeof(bool)))
                {
                    RectTransform target2 = null;
                    LuaObject.checkType<RectTransform>(l, 1, out target2);
                    float max = 0f;
                    LuaObject.checkType(l, 2, out max);
                    float min = 0f;
                    LuaObject.checkType(l, 3, out min);
                    bool isMax = false;
                    LuaObject.checkType(l, 4, out isMax);
                    bool isUnlockCanvasAutoResize = false;
                    LuaObject.checkType(l, 5, out isUnlockCanvasAutoResize);
                    daldarel.ui.RectTransformHelper.SetAnchorSmart(target2,max,min,isMax,isUnlockCanvasAutoResize);
                    LuaObject.pushValue(l,true);
                    return 1;
                }
                else
                {
                    if (LuaObject.matchType(l, num, 1, typeof(RectTransform), typeof(float), typeof(int), typeof(bool), typeof(bool)))
                    {
                        RectTransform target = null;
                        LuaObject.checkType<RectTransform>(l, 1, out target);
                        float t = 0f;
                        LuaObject.checkType(l, 2, out t);
                        int i = 0;
                        LuaObject.checkType(l, 3, out i);
                        bool isMax = false;
                        LuaObject.checkType(l, 4, out isMax);
                        bool isUnlockCanvasAutoResize = false;
                        LuaObject.checkType(l, 5, out isUnlockCanvasAutoResize);
                        RectTransformHelper.SetAnchorSmart(target,t,i,isMax,isUnlockCanvasAutoResize);
                        LuaObject.pushValue(l,true);
                        return 1;
                    }
                }
                // When neither signature matches, false and a message are returned instead of a
                // Lua error.
                LuaObject.pushValue(l, false);
                LuaDLL.lua_pushstring(l, "No matched override function SetAnchorSmart to call");
                return 2;
            }
        }
        catch (Exception e)
        {
            return LuaObject.error(l, e);
        }
    }
    
    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l,"daldarel.ui.RectTransformHelper");
        // SLua's addMember takes the Lua name from the C# method name and drops the _s suffix,
        // registering these three as static functions.
        LuaObject.addMember(l,SetMargin_s);
        LuaObject.addMember(l,SetPivotSmart_s);
        LuaObject.addMember(l,SetAnchorSmart_s); 
        addExtraMembers(l);
        // Passing constructor lets Lua create a RectTransformHelper by calling the type.
        LuaObject.createTypeMetatable(l,constructor, typeof(daldarel.ui.RectTransformHelper));
    }
}
