/*
 * Queues UI input events in static per-kind lists and provides margin, pivot and anchor edits for
 * a RectTransform. Each GUIEventForwarder Add method wraps its arguments in a small value struct
 * and appends it to one internal static list, so each list keeps its events in call order.
 * RectTransformHelper's smart pivot and anchor setters note where the rect sits, change the value,
 * then shift anchoredPosition and sizeDelta so the rect keeps its place on screen. The two-anchor
 * setter chooses the order of its per-axis calls so that the min/max clamps in the single-axis
 * setter do not block the new values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace daldarel.ui
{
    /// <summary>
    /// All state is static, so every caller in the process shares the same set of queues.
    /// </summary>
    public static class GUIEventForwarder
    {
        public static void AddUIVoidEvent(int event_id)
        {
            // Void events have no payload, so only the bare id is queued rather than a struct.
            UIVoidEvent.Add(event_id);
        }

        public static void AddUIListEvent(int event_id, int index)
        {
            UIListEvent.Add(new ListVal()
            {
                id = event_id,
                index = index
            });
        }
        
        public static void AddUIBoolEvent(int event_id, bool isValOn)
        {
            UIBoolEvent.Add(new BoolVal()
            {
                id = event_id,
                isOn = isValOn
            });
        }
        
        public static void AddUIFloatEvent(int event_id, float fval)
        {
            UIFloatEvent.Add(new FloatVal()
            {
                id = event_id,
                value = fval
            });
        }
        
        public static void AddUIStringEvent(int event_id, string sval)
        {
            UIStringEvent.Add(new StringVal()
            {
                id = event_id,
                value = sval
            });
        }
        
        public static void AddUIPositionEvent(int event_id, float x, float y)
        {
            UIPositionEvent.Add(new PositionVal()
            {
                id = event_id,
                x = x,
                y = y
            });
        }
        
        /// <summary>
        /// Button, pointer, drag and long-tap events take the element id first and the instance id
        /// second; the slider and toggle forwarders put the value between the two ids.
        /// </summary>
        public static void AddBtnClickEvent(int id, int inst_id)
        {
            BtnClicked.Add(new BtnVal()
            {
                id = id,
                inst_id = inst_id
            });
        }
        
        public static void AddBtnPointerDownEvent(int id, int inst_id)
        {
            BtnPointerDown.Add(new BtnVal()
            {
                id = id,
                inst_id = inst_id
            });
        }
        
        public static void AddBtnPointerUpEvent(int id, int inst_id)
        {
            BtnPointerUp.Add(new BtnVal()
            {
                id = id,
                inst_id = inst_id
            });
        }
        
        /// <summary>
        /// The two coordinate pairs are stored exactly as passed; drag and drag-end share the DR
        /// layout but go to separate lists.
        /// </summary>
        public static void AddDragEvent(int id, int inst_id, float x, float y, float pos_x, float pos_y)
        {
            DragEventList.Add(new DR()
            {
                id = id,
                inst_id = inst_id,
                x = x,
                y = y,
                pos_x = pos_x,
                pos_y = pos_y,
            });
        }
        
        public static void AddDragEndEvent(int id, int inst_id, float x, float y, float pos_x, float pos_y)
        {
            DragEndEventList.Add(new DR()
            {
                id = id, 
                inst_id = inst_id,
                x = x,
                y = y,
                pos_x = pos_x,
                pos_y = pos_y,
            });
        }
        
        /// <summary>
        /// Argument order here is id, value, instance id, unlike the button forwarders, so callers
        /// must not swap the two ints.
        /// </summary>
        public static void AddSliderChangeEvent(int id, float val, int inst_id)
        {
            SliderValueChanged.Add(new SiliderValue()
            {
                id = id,
                val = val,
                inst_id = inst_id
            });
        }
        
        public static void AddToggleChangeEvent(int id, bool isOn, int inst_id)
        {
            ToggleToggled.Add(new ToggleEvent()
            {
                id = id,
                isOn = isOn,
                inst_id = inst_id,
            });
        }

        /// <summary>
        /// The Vector2 is split into plain x and y floats, so the queued struct holds only
        /// primitive fields.
        /// </summary>
        public static void AddSRChangeEvent(int id, Vector2 v, int inst_id)
        {
            SRValChanged.Add(new SREvent()
            {
                id = id,
                x = v.x,
                y = v.y,
                inst_id = inst_id,
            });
        }
        
        public static void AddLongTapStartEvent(int id, int inst_id)
        {
            LongTapStartEventList.Add(new LongTapStartEvent()
            {
                id = id,
                inst_id = inst_id
            });
        }
        
        public static void AddLongTapEvent(int id, int inst_id)
        {
            LongTapEventList.Add(new LongTapEvent()
            {
                id = id,
                inst_id = inst_id
            });
        }
        
        public static void AddLongTapEndEvent(int id, int inst_id)
        {
            LongTapEndEventList.Add(new LongTapEndEvent()
            {
                id = id,
                inst_id = inst_id
            });
        }
    
        /// <summary>
        /// Each list grows by one entry per matching Add call, in call order; this class only
        /// appends to them, and internal access lets other code in the assembly read them.
        /// </summary>
        internal static List<int> UIVoidEvent = new List<int>();
        internal static List<ListVal> UIListEvent = new List<ListVal>();
        internal static List<BoolVal> UIBoolEvent = new List<BoolVal>();
        internal static List<FloatVal> UIFloatEvent = new List<FloatVal>();
        internal static List<StringVal> UIStringEvent = new List<StringVal>();
        internal static List<PositionVal> UIPositionEvent = new List<PositionVal>();
        internal static List<BtnVal> BtnClicked = new List<BtnVal>();
        internal static List<BtnVal> BtnPointerDown = new List<BtnVal>();
        internal static List<BtnVal> BtnPointerUp = new List<BtnVal>();
        internal static List<DR> DragEventList = new List<DR>();
        internal static List<DR> DragEndEventList = new List<DR>();
        internal static List<SiliderValue> SliderValueChanged = new List<SiliderValue>();
        internal static List<ToggleEvent> ToggleToggled = new List<ToggleEvent>();
        internal static List<SREvent> SRValChanged = new List<SREvent>();
        internal static List<LongTapStartEvent> LongTapStartEventList = new List<LongTapStartEvent>();
        internal static List<LongTapEvent> LongTapEventList = new List<LongTapEvent>();
        internal static List<LongTapEndEvent> LongTapEndEventList = new List<LongTapEndEvent>();

        public struct FloatVal
        {
            public int id;
            public float value;
        }
        
        public struct ListVal
        {
            public int id;
            public int index;
        }

        public struct BoolVal
        {
            public int id;
            public bool isOn;
        }

        public struct StringVal
        {
            public int id;
            public string value;
        }

        public struct PositionVal
        {
            public int id;
            public float x;
            public float y;
        }

        public struct BtnVal
        {
            public int id;
            public int inst_id;
        }

        /// <summary>
        /// The field names match the AddDragEvent and AddDragEndEvent parameters one to one.
        /// </summary>
        public struct DR
        {
            public int id;
            public int inst_id;
            public float x;
            public float y;
            public float pos_x;
            public float pos_y;
        }

        internal struct SiliderValue
        {
            public int id;
            public float val;
            public int inst_id;
        }

        internal struct ToggleEvent
        {
            public int id;
            public bool isOn;
            public int inst_id;
        }

        /// <summary>
        /// Unlike the other structs, this one holds a KButton reference instead of ids.
        /// </summary>
        public struct BtnParam {
            public Game.UI.UIComponent.KButton btn;
        }

        internal struct SREvent
        {
            public int id;
            public float x;
            public float y;
            public int inst_id;
        }

        internal struct LongTapStartEvent
        {
            public int id;
            public int inst_id;
        }
        
        internal struct LongTapEvent
        {
            public int id;
            public int inst_id;
        }
        
        internal struct LongTapEndEvent
        {
            public int id;
            public int inst_id;
        }
    }


    public class RectTransformHelper
    {
        

        //==============  尺寸相关的工具  ===============  
        public enum MARGIN
        {
            TOP,
            BOTTOM,
            LEFT,
            RIGHT
        }

        /// <summary>
        /// offsetMax is the top-right corner's offset from its anchors, so the top and right
        /// margins are stored negated; for example, TOP with 10 gives offsetMax.y = -10, which puts
        /// the top edge 10 units inside the top anchor, while BOTTOM and LEFT write the value
        /// unchanged into offsetMin.
        /// </summary>
        public static void SetMargin(RectTransform rect, MARGIN marginType, float value)
        {
            switch (marginType)
            {
                case MARGIN.TOP:
                    rect.offsetMax = new Vector2(rect.offsetMax.x, -value);
                    break;
                case MARGIN.BOTTOM:
                    rect.offsetMin = new Vector2(rect.offsetMin.x, value);
                    break;
                case MARGIN.LEFT:
                    rect.offsetMin = new Vector2(value, rect.offsetMin.y);
                    break;
                case MARGIN.RIGHT:
                    rect.offsetMax = new Vector2(-value, rect.offsetMax.y);
                    break;
                default:
                    // Reached only by a MARGIN value outside the four named members, such as a
                    // cast integer; the rect is then left unchanged.
                    daldarel.Service.Log.UnityWarning("Invalid Margin Type\t" + marginType.ToString());
                    break;
            }
        }
        

        //==============  支点相关的工具  ===============  
        public static void SetPivotSmart(RectTransform rect, Vector2 pivot, bool smart)
        {
            // Both axes are set with parentSpace true, so the reference corner is measured from
            // the local rect plus localPosition rather than from world corners.
            SetPivotSmart(rect, pivot.x, 0, smart, true);
            SetPivotSmart(rect, pivot.y, 1, smart, true);
        }



        public static void SetPivotSmart(RectTransform rect, float value, int axis, bool smart, bool parentSpace)
        {
            // The bottom-left corner is captured before the pivot changes so it can be compared
            // with the corner after the change.
            var rectRefBeforePivot = GetRectReferenceCorner(rect, !parentSpace);

            Vector2 rectPivot = rect.pivot;
            rectPivot[axis] = value;
            rect.pivot = rectPivot;

            if (smart)
            {
                var rectRefAfterPivot = GetRectReferenceCorner(rect, !parentSpace);
                var delta = rectRefAfterPivot - rectRefBeforePivot;

                // Moving the anchored position back by the corner's shift keeps the rect in place;
                // for example, a 100-wide rect whose pivot.x goes from 0.5 to 0 has rect.min.x go
                // from -50 to 0, so the corner moves +50 and anchoredPosition.x drops by 50.
                rect.anchoredPosition -= new Vector2(delta.x, delta.y);
                Vector3 pos = rect.transform.position;
                // anchoredPosition is only 2D, so any depth shift of the corner is undone on the
                // world position's z.
                pos.z -= delta.z;
                rect.transform.position = pos;
            }
        }

        //==============  锚点相关的工具  ===============  

        private static Vector3[] s_Corners = new Vector3[4];

        /// <summary>
        /// With worldSpace false, the result is rect.min plus localPosition, which ignores rotation
        /// and scale; with worldSpace true, the bottom-left world corner is mapped into the
        /// parent's local space, or stays in world space when there is no parent.
        /// </summary>
        private static Vector3 GetRectReferenceCorner(RectTransform gui, bool worldSpace)
        {
            if (!worldSpace)
            {
                return new Vector3(gui.rect.min.x, gui.rect.min.y, 0) + gui.transform.localPosition;
            }
            var t = gui.transform;
            // s_Corners is a shared static buffer, filled by GetWorldCorners starting at the
            // bottom-left corner, so element 0 is the corner used here.
            gui.GetWorldCorners(s_Corners);
            if (t.parent)
            {
                return t.parent.InverseTransformPoint(s_Corners[0]);
            }
            else
            {
                return s_Corners[0];
            }
        }


        public static void SetAnchorSmart(RectTransform rect, Vector2 anchorMin, Vector2 anchorMax)
        {
            Vector2 oldMin = rect.anchorMin;
            // The single-axis setter clamps max to at least the current min and min to at most the
            // current max, so the order matters; for example, moving x anchors from (0.6, 0.8) to
            // (0.1, 0.3) sets min to 0.1 first, because setting max first would clamp 0.3 up to
            // 0.6.
            if (oldMin.x > anchorMax.x)
            {
                SetAnchorSmart(rect, anchorMin.x, 0, false, true);
                SetAnchorSmart(rect, anchorMax.x, 0, true, true);
            }
            else
            {
                SetAnchorSmart(rect, anchorMax.x, 0, true, true);
                SetAnchorSmart(rect, anchorMin.x, 0, false, true);
            }

            if (oldMin.y > anchorMax.y)
            {
                SetAnchorSmart(rect, anchorMin.y, 1, false, true);
                SetAnchorSmart(rect, anchorMax.y, 1, true, true);
            }
            else
            {
                SetAnchorSmart(rect, anchorMax.y, 1, true, true);
                SetAnchorSmart(rect, anchorMin.y, 1, false, true);
            }
        }

        public static void SetAnchorSmart(RectTransform rect, float valueX, float valueY, bool isMax, bool smart)
        {
            // The int literals 0 and 1 pick the per-axis overload, which sets the same anchor (min
            // or max) on x and then on y.
            SetAnchorSmart(rect, valueX, 0, isMax, smart);
            SetAnchorSmart(rect, valueY, 1, isMax, smart);
        }

        public static void SetAnchorSmart(RectTransform rect, float value, int axis, bool isMax, bool smart)
        {
            //必须确保rectTransfrom有父节点。
            //否则smart模式的算法无法确定基准坐标空间。
            RectTransform parentGUI = null;
            if (rect.transform.parent == null)
            {
                // Without a parent RectTransform there is no parent size to convert the anchor
                // change into units, so the anchor is still set but position and size are not
                // compensated.
                smart = false;
            }
            else
            {
                parentGUI = rect.transform.parent.GetComponent<RectTransform>();
                if (parentGUI == null)
                {
                    smart = false;
                }
            }

            //先把值域限制住。
            value = Mathf.Clamp01(value);

            //确保min和max的关系一致不发生颠倒。
            if (isMax)
            {
                value = Mathf.Max(value, rect.anchorMin[axis]);
            }
            else
            {
                value = Mathf.Min(value, rect.anchorMax[axis]);
            }

            float delta = 0;
            float pivotOffset = 0;
            if (smart)
            {
                //以当前锚点相对于rect的尺寸。
                var valueRelative = isMax ? rect.anchorMax[axis] : rect.anchorMin[axis];
                //计算出当前锚点在父级的相对坐标。
                delta = ((value - valueRelative) * parentGUI.rect.size[axis]);

                float adjust = 0;
                //处理整数吸附。
                if (ShouldDoIntSnapping(rect))
                {
                    // Rounds the unit shift to a whole number on screen-space canvases; for
                    // example, a parent 300 wide with anchorMax.x moving 0.5 to 0.751 gives delta
                    // 75.3, adjust -0.3, delta 75.
                    adjust = Mathf.Round(delta) - delta;
                }
                delta = delta + adjust;
                // The same adjustment is carried back into the anchor fraction: 0.751 + (-0.3 /
                // 300) = 0.75, so the anchor and the rounded delta stay consistent.
                value = value + adjust / parentGUI.rect.size[axis];
                // Values within 0.0001 of a thousandth are snapped to it; for example, 0.25004
                // gives 250.04, which is within 0.1 of 250, so the value becomes 0.25.
                if (Mathf.Abs(Round(value * 1000) - value * 1000) < 0.1f)
                {
                    value = Round(value * 1000) * 0.001f;
                }
                value = Mathf.Clamp01(value);//防止吸附影响到限制值域。

                //确保min和max的关系一致不发生颠倒。
                if (isMax)
                {
                    value = Mathf.Max(value, rect.anchorMin[axis]);
                }
                else
                {
                    value = Mathf.Min(value, rect.anchorMax[axis]);
                }
                //计算支点的偏移值。
                pivotOffset = isMax ? delta * rect.pivot[axis] : delta * (1 - rect.pivot[axis]);
            }

            //先设置给RectTransform锚点的相对值数据。
            if (isMax)
            {
                Vector2 anchorMax = rect.anchorMax;
                anchorMax[axis] = value;
                rect.anchorMax = anchorMax;
                //这个赋值给“自己”是为了方便在Inspector点开即刷新值，是预览效果。
                Vector2 anchorMin = rect.anchorMin;
                rect.anchorMin = anchorMin;
            }
            else
            {
                Vector2 anchorMin = rect.anchorMin;
                anchorMin[axis] = value;
                rect.anchorMin = anchorMin;
                //这个赋值给“自己”是为了方便在Inspector点开即刷新值，是预览效果。
                Vector2 anchorMax = rect.anchorMax;
                rect.anchorMax = anchorMax;
            }


            if (smart)
            {
                //设置锚点偏移的绝对值数据。
                Vector2 anchoredPosition = rect.anchoredPosition;
                float pos = anchoredPosition[axis];
                // The anchored position is measured from a point between the anchors weighted by
                // the pivot, and that point moves by pivot times delta for a max change or (1 -
                // pivot) times delta for a min change; for example, pivot 0.5 and max moving 50
                // right shifts anchoredPosition by -25.
                anchoredPosition[axis] = pos - pivotOffset;
                rect.anchoredPosition = anchoredPosition;

                //根据锚点偏移量，微调控件尺寸，使之和原生的对其算法一致。
                Vector2 size = rect.sizeDelta;
                float length = size[axis];
                // The anchor span grows by delta when max moves and shrinks by delta when min
                // moves, so sizeDelta moves the opposite way to keep the width; in the example
                // above, sizeDelta drops by 50.
                size[axis] = length + delta * (!isMax?1:-1);
                rect.sizeDelta = size;
            }

        }

        /// <summary>
        /// Rounds halves upward: 2.5 gives 3 and -2.5 gives -2.
        /// </summary>
        private static float Round(float value)
        {
            return Mathf.Floor(0.5f + value);
        }

        private static bool ShouldDoIntSnapping(RectTransform rect)
        {
            // GetComponentInParent also checks the rect's own object, so a Canvas on the rect
            // itself counts; if no Canvas is found, no snapping is done.
            Canvas canvas = rect.gameObject.GetComponentInParent<Canvas>();

            return canvas != null && canvas.renderMode != RenderMode.WorldSpace;
        }
    }
}
