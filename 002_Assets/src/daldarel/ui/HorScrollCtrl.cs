/*
 * Arranges the children of a scroll view's content into columns of `row` cells filled top to
 * bottom, with the columns running left to right, and sets the content width to the summed column
 * widths. Update reruns the layout when the child count changes or NeedRef is set, after
 * optionally destroying inactive children. FirstAtLeft or LastAtRight shifts the content
 * horizontally by half the spare panel width. The parent ScrollRect is enabled only when the
 * content is at least as wide as the panel.
 */
using UnityEngine;

namespace daldarel.ui
{
    public class HorScrollCtrl : MonoBehaviour
    {
        public Vector2 CanvasSize = new Vector2(960, 600);
        public Vector2 CellSize = Vector2.zero;
        public bool AutoCleanUnActive = false;
        public bool FirstAtLeft = false;
        public bool MidAtCenter = false;
        public bool LastAtRight = false;
        public bool NeedRef = false;

        private int ChildCount = 0;
        private float grid_height;
        private float panel_width;
        private GameObject parent_obj;

        private int row = 1;

        private void Start()
        {
            ChildCount = this.transform.childCount;
            parent_obj = transform.parent.gameObject;
            grid_height = (this.gameObject.GetComponent<RectTransform>()).rect.height;
            if (grid_height < 0)
            {
                grid_height += CanvasSize.y;
            }
            panel_width = parent_obj.GetComponent<RectTransform>().rect.width;
            if (panel_width < 0)
            {
                panel_width += CanvasSize.x;
            }
            // Cells that fit down the grid; for example, height 300 with cell height 100 gives 3
            // rows, and any result of 0 or less is forced to 1.
            row = Mathf.FloorToInt(grid_height / CellSize.y);
            if (row <= 0)
            {
                row = 1;
            }

            DoAutoCleanUnActive();
            ChildCount = this.transform.childCount;
            RefreshPos();
        }

        private void Update()
        {
            int num = this.transform.childCount;
            if (num != ChildCount || NeedRef)
            {
                NeedRef = false;
                ChildCount = num;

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
            // Uses ChildCount as the caller set it just before the call. Destroy is deferred, so
            // removed children are still present for this frame's layout, and the later drop in
            // count triggers another pass.
            for (int i = 0; i < ChildCount; i++)
            {
                var item = this.transform.GetChild(i).gameObject;
                if (item && !item.activeSelf)
                {
                    GameObject.Destroy(item);
                }
            }
        }

        void RefreshPos()
        {
            var width = SetItemsPos();
            // Only the first alignment flag that is set, in declaration order, is applied.
            // FirstAtLeft moves the content by -half and LastAtRight by +half.
            if (FirstAtLeft)
            {
                // For example, a 960 panel with 600 of content gives 180 and disables scrolling.
                var half_width = (panel_width - width) / 2;
                var _3dPos = this.GetComponent<RectTransform>().anchoredPosition3D;
                _3dPos.x = -half_width;
                parent_obj.GetComponent<UnityEngine.UI.ScrollRect>().enabled = (half_width <= 0);
                this.GetComponent<RectTransform>().anchoredPosition3D = _3dPos;
            }
            else if (MidAtCenter)
            {
            }
            else if (LastAtRight)
            {
                var half_width = (panel_width - width) / 2;
                var _3dPos = this.GetComponent<RectTransform>().anchoredPosition3D;
                _3dPos.x = half_width;
                parent_obj.GetComponent<UnityEngine.UI.ScrollRect>().enabled = (half_width <= 0);
                this.GetComponent<RectTransform>().anchoredPosition3D = _3dPos;
            }
        }

        private float SetItemsPos()
        {
            float total_width = 0;
            float temp_width = 0;
            ChildCount = this.transform.childCount;


            // Each column's width comes from its first child, and an inactive first child skips
            // the whole column.
            for (int i = 0; i < ChildCount; i += row)
            {
                GameObject obj = this.transform.GetChild(i).gameObject;
                if (obj.activeSelf)
                {
                    float temp = obj.GetComponent<RectTransform>().rect.width;
                    total_width += temp;
                    temp_width += temp / 2;
                    float CriPos_y = CellSize.y / 2;
                    for(int j = 0; j < row; j ++)
                    {
                        if (i + j >= ChildCount) { break; }
                        obj = this.transform.GetChild(i + j).gameObject;
                        float _y = (2 * j + 1) * CriPos_y;
                        // Cell j sits at y = -(2j + 1) * CellSize.y / 2, for example -50 and -150
                        // for 100-tall cells. x is the column's centre, so two columns 120 wide
                        // land at 60 and 180.
                        Vector3 pos = new Vector3(temp_width, -_y, 0);
                        obj.GetComponent<RectTransform>().anchoredPosition3D = pos;
                        Vector2 v2 = obj.GetComponent<RectTransform>().sizeDelta;
                        v2.y = CellSize.y;
                        obj.GetComponent<RectTransform>().sizeDelta = v2;
                    }
                    temp_width += temp / 2;
                }
            }
            //0_13_004水平滚动容器宽度扩大
            if (total_width > 0)
            {
                Vector2 v2 = this.GetComponent<RectTransform>().sizeDelta;
                v2.x = total_width;
                this.GetComponent<RectTransform>().sizeDelta = v2;
            }
            return total_width;
        }
    }

}
