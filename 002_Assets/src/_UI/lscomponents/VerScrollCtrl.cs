/*
 * Lays out the children of a scroll view's content in a grid of fixed-width columns, stacks the
 * rows top to bottom and sets the content height to their total. Start, and later Update whenever
 * the child count changes or NeedRef is set, can destroy inactive children and then reruns the
 * layout. FirstAtTop or LastAtBottom then offsets the content by half the leftover panel height.
 * The parent ScrollRect is switched off while the content is shorter than the panel.
 */
using UnityEngine;

namespace daldarel.ui
{
    public class VerScrollCtrl : MonoBehaviour
    {
        public Vector2 CanvasSize = new Vector2(960, 600);
        public Vector2 CellSize = Vector2.zero;
        public bool AutoCleanUnActive = false;
        public bool FirstAtTop = false;
        public bool MidAtCenter = false;
        public bool LastAtBottom = false;
        public bool NeedRef = false;

        private int ChildCount = 0;
        private float panel_height;
        private float grid_width;
        private GameObject parent_obj;

        private int column = 1;

        void Start()
        {
            ChildCount = transform.childCount;
            parent_obj = transform.parent.gameObject;

            panel_height = parent_obj.GetComponent<RectTransform>().rect.height;
            // When a measured size is negative, the canvas size is added to it as a fallback.
            if (panel_height < 0)
            {
                panel_height += CanvasSize.y;
            }
            grid_width = this.gameObject.GetComponent<RectTransform>().rect.width;
            if (grid_width < 0)
            {
                grid_width += CanvasSize.x;
            }

            // Columns that fit across the grid; for example, width 600 with cell width 200 gives
            // 3, and any result of 0 or less falls back to 1.
            column = Mathf.FloorToInt(grid_width / CellSize.x);
            if (column <= 0)
            {
                column = 1;
            }

            DoAutoCleanUnActive();
            ChildCount = transform.childCount;
            RefreshPos();
        }

        private void Update()
        {
            int num = this.transform.childCount;
            if (ChildCount != num || NeedRef)
            {
                NeedRef = false;
                ChildCount = num;

                // Destroy is deferred until after the current update, so destroyed children still
                // count here. The count drops on a later frame, and that drop triggers another
                // relayout.
                DoAutoCleanUnActive();
                ChildCount = this.transform.childCount;
                RefreshPos();
            }
        }

        void DoAutoCleanUnActive()
        {
            if (!AutoCleanUnActive)
            {
                return;
            }
            ChildCount = this.transform.childCount;
            for (var i = 0; i < ChildCount; ++i)
            {
                var item = transform.GetChild(i).gameObject;
                if (item && !item.activeSelf)
                {
                    GameObject.Destroy(item);
                }
            }
            ChildCount = this.transform.childCount;
        }

        void RefreshPos()
        {
            var height = SetItemsPos();
            // Only the first alignment flag that is set, in declaration order, is applied.
            if (FirstAtTop)
            {
                var half_height = (panel_height - height) / 2;
                var _3dPos = this.GetComponent<RectTransform>().anchoredPosition3D;
                _3dPos.y = half_height;
                // half_height = (panel - content) / 2; a 600 panel with 400 of content gives 100,
                // which moves the content up by 100 and disables scrolling. Content of 600 or more
                // keeps scrolling enabled.
                parent_obj.GetComponent<UnityEngine.UI.ScrollRect>().enabled = (half_height <= 0);
                this.GetComponent<RectTransform>().anchoredPosition3D = _3dPos;
            }
            else if (MidAtCenter)
            {
            }
            else if (LastAtBottom)
            {
                var half_height = (panel_height - height) / 2;
                var _3dPos = this.GetComponent<RectTransform>().anchoredPosition3D;
                _3dPos.y = -half_height;
                parent_obj.GetComponent<UnityEngine.UI.ScrollRect>().enabled = (half_height <= 0);
                this.GetComponent<RectTransform>().anchoredPosition3D = _3dPos;
            }
        }

        private float SetItemsPos()
        {
            float total_height = 0;
            float temp_height = 0;
            ChildCount = this.transform.childCount;

            // Each row's height comes from its first child. If that child is inactive, the whole
            // row is skipped: its height is not counted and its children are not moved.
            for (int i = 0; i < ChildCount; i += column)
            {
                GameObject obj = this.transform.GetChild(i).gameObject;
                if (obj.activeSelf)
                {
                    float temp = obj.GetComponent<RectTransform>().rect.height;
                    total_height += temp;
                    temp_height += temp / 2;
                    float CriPos_x = CellSize.x / 2;
                    for(int j = 0; j < column; j ++)
                    {
                        if (i + j >= ChildCount) { break; }
                        obj = this.transform.GetChild(i + j).gameObject;
                        // Column j is centred at (2j + 1) * CellSize.x / 2, for example 100, 300
                        // and 500 for 200-wide cells. Each row's y is its running top offset plus
                        // half its height, negated, so two rows of height 80 land at -40 and -120.
                        float _x = (2 * j + 1) * CriPos_x;
                        Vector3 pos = new Vector3(_x, -temp_height, 0);
                        obj.GetComponent<RectTransform>().anchoredPosition3D = pos;
                        Vector2 v2 = obj.GetComponent<RectTransform>().sizeDelta;
                        v2.x = CellSize.x;
                        obj.GetComponent<RectTransform>().sizeDelta = v2;
                    }
                    temp_height += temp / 2;
                }
            }

            // The content height is written only when some row counted, so an empty list keeps its
            // previous size.
            if (total_height > 0)
            {
                Vector2 v2 = this.GetComponent<RectTransform>().sizeDelta;
                v2.y = total_height;
                this.GetComponent<RectTransform>().sizeDelta = v2;
            }
            return total_height;
        }
    }
}
