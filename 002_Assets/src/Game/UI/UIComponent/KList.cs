/*
 * Builds a list from a hidden template. Each item is a copy of the template carrying a
 * KListItem-derived component, kept in ItemList in display order, with Index and sibling order
 * matching that order. SetDataList reuses, removes and creates items, optionally spreading
 * creation across frames in a coroutine. DoLayout then places the items on a grid anchored at the
 * top-left and resizes the list to fit. Insertion, removal and reordering adjust m_SelectedIndex
 * so it follows the same item; selection changes and clicks fire C# events and, once a listener id
 * exists, are queued for Lua.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using daldarel.ui;
using UnityEngine;
using UnityEngine.Events;

namespace Game.UI.UIComponent
{
    // 列表：按模板复制列表项，按方向、每行（列）个数、间距和边距排布；选中和点击事件通过 GUIEventForwarder 交给 Lua
    public class KList : KContainer
    {
        public enum KListDirection
        {
            TopToBottom = 0,
            LeftToRight = 1,
        }

        [Serializable]
        public struct KListPadding
        {
            public int Top;
            public int Right;
            public int Bottom;
            public int Left;
        }

        [Serializable]
        public class KListEvent : UnityEvent<int> { }

        // 列表项模板：没有指定时取名为 Template 的子节点，再没有就取第一个子节点；模板本身隐藏
        [SerializeField]
        GameObject m_Template;

        List<KListItem> m_ItemList;
        KListEvent m_OnSelectedIndexChanged;
        KListEvent m_OnItemClick;
        /// <summary>
        /// Shifted by insertion, removal and reordering so it follows the same item rather than the
        /// same slot.
        /// </summary>
        int m_SelectedIndex = -1;
        /// <summary>
        /// Stays 0 until AddSelectedChangeListener runs; only then are selection changes queued for
        /// Lua.
        /// </summary>
        int m_SelectedChangeEventId;
        int m_ItemClickEventId;
        Coroutine m_CreateRoutine;

        public List<KListItem> ItemList
        {
            get { return m_ItemList ?? (m_ItemList = new List<KListItem>()); }
        }

        // 正在分帧创建列表项
        public bool IsExecutingCoroutine { get; private set; }

        public int TopToBottomGap { get; private set; }
        public int LeftToRightGap { get; private set; }
        /// <summary>
        /// int.MaxValue means no wrapping on that axis, so by default TopToBottom lays items out in
        /// one column and LeftToRight in one row.
        /// </summary>
        public int TopToBottomCount { get; private set; } = int.MaxValue;
        public int LeftToRightCount { get; private set; } = int.MaxValue;
        public KListPadding Padding { get; set; }
        public KListDirection Direction { get; set; }

        // 为零时用模板的尺寸
        public Vector2 ItemSize { get; set; }

        public KListItem SelectedItem
        {
            get { return m_SelectedIndex >= 0 && m_SelectedIndex < ItemList.Count ? ItemList[m_SelectedIndex] : null; }
        }

        public KListEvent onSelectedIndexChanged
        {
            get { return m_OnSelectedIndexChanged ?? (m_OnSelectedIndexChanged = new KListEvent()); }
        }

        public KListEvent onItemClick
        {
            get { return m_OnItemClick ?? (m_OnItemClick = new KListEvent()); }
        }

        // -1 表示没有选中
        public int SelectedIndex
        {
            get { return m_SelectedIndex; }
            set
            {
                // Out-of-range values, such as 5 on a 3-item list, collapse to -1 and clear the
                // selection.
                int index = value >= 0 && value < ItemList.Count ? value : -1;
                if (index == m_SelectedIndex)
                {
                    return;
                }
                // The old item is unflagged before the index changes, because SelectedItem reads
                // the current index.
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = false;
                }
                m_SelectedIndex = index;
                if (SelectedItem != null)
                {
                    SelectedItem.IsSelected = true;
                }
                onSelectedIndexChanged.Invoke(index);
                if (m_SelectedChangeEventId != 0)
                {
                    GUIEventForwarder.AddUIListEvent(m_SelectedChangeEventId, index);
                    KUIEvent.MarkDirty();
                }
            }
        }

        public KListItem this[int index]
        {
            get { return GetItemAt(index); }
        }

        void Awake()
        {
            FindTemplate();
        }

        GameObject FindTemplate()
        {
            // The search runs only while no template is known. Once found, the template is cached
            // and deactivated so it never shows as an item.
            if (m_Template == null)
            {
                Transform t = transform.Find("Template");
                if (t == null && transform.childCount > 0)
                {
                    t = transform.GetChild(0);
                }
                if (t != null)
                {
                    m_Template = t.gameObject;
                    m_Template.SetActive(false);
                }
            }
            return m_Template;
        }

        // 模板里 name 路径上的节点（空路径为模板本身），供列表项复制
        public GameObject GetResourceFromTemplate(string name)
        {
            GameObject template = FindTemplate();
            return template != null ? FindChild(template.transform, name) : null;
        }

        public void SetPadding(int top, int right, int bottom, int left)
        {
            Padding = new KListPadding { Top = top, Right = right, Bottom = bottom, Left = left };
        }

        public void SetGap(int topToBottomGap, int leftToRightGap)
        {
            TopToBottomGap = topToBottomGap;
            LeftToRightGap = leftToRightGap;
        }

        // count 为沿排列方向每行（列）的个数，满了换行（列）；另一方向不限
        public void SetDirection(KListDirection direction, int count)
        {
            if (direction == KListDirection.TopToBottom)
            {
                // Example: SetDirection(TopToBottom, 3) with 7 items gives columns of 3, 3 and 1.
                SetDirection(direction, count, int.MaxValue);
            }
            else
            {
                SetDirection(direction, int.MaxValue, count);
            }
        }

        public void SetDirection(KListDirection direction, int topToBottomCount, int leftToRightCount)
        {
            Direction = direction;
            // Clamping to at least 1 keeps the divisions and modulos in DoLayout from dividing by
            // zero.
            TopToBottomCount = Math.Max(1, topToBottomCount);
            LeftToRightCount = Math.Max(1, leftToRightCount);
        }

        public int AddSelectedChangeListener()
        {
            if (m_SelectedChangeEventId == 0)
            {
                // Ids are allocated only once. The list queues events under them itself in
                // SelectedIndex and OnItemClick; no UnityEvent listener is added.
                m_SelectedChangeEventId = KUIEvent.NewId();
            }
            return m_SelectedChangeEventId;
        }

        public int AddItemClickListener()
        {
            if (m_ItemClickEventId == 0)
            {
                m_ItemClickEventId = KUIEvent.NewId();
            }
            return m_ItemClickEventId;
        }

        // 创建 count 个没有数据的列表项；countPerFrame > 0 时分帧创建
        public void CreateItems(int count, int countPerFrame)
        {
            // An array of nulls gives every created item null Data. Because the type is KListItem,
            // existing items of any other component type are removed first.
            object[] dataList = new object[count];
            SetDataList(typeof(KListItem), dataList, countPerFrame, null);
        }

        public void SetDataList<T>(IList dataList, int countPerFrame, Action onComplete) where T : KListItem
        {
            SetDataList(typeof(T), dataList, countPerFrame, onComplete);
        }

        // 已有的同类列表项直接换数据，多余的删掉，不够的按模板补上（countPerFrame > 0 时每帧补这么多），补完排布并回调
        public void SetDataList(Type itemType, IList dataList, int countPerFrame, Action onComplete)
        {
            // An unfinished frame-by-frame creation is cancelled first, and its onComplete
            // callback is never invoked.
            StopCreating();
            int count = dataList != null ? dataList.Count : 0;
            // The loop walks backwards so removals don't shift indexes still to be visited. Items
            // past the new count, or of a different component type, are destroyed.
            for (int i = ItemList.Count - 1; i >= 0; i--)
            {
                if (i >= count || ItemList[i].GetType() != itemType)
                {
                    RemoveItem(i);
                }
            }
            for (int i = 0; i < ItemList.Count; i++)
            {
                // Survivors take new data by position. After a type-mismatch removal, later items
                // move down and receive the data for their new slot.
                ItemList[i].Data = dataList[i];
            }
            // Coroutines need an active, enabled behaviour, so an inactive list falls through to
            // creating everything at once.
            if (countPerFrame > 0 && isActiveAndEnabled && ItemList.Count < count)
            {
                m_CreateRoutine = StartCoroutine(CreateRoutine(itemType, dataList, countPerFrame, onComplete));
                return;
            }
            while (ItemList.Count < count)
            {
                // ItemList.Count doubles as the next index, so each new item is appended with its
                // matching data element.
                CreateItem(itemType, dataList[ItemList.Count], ItemList.Count);
            }
            DoLayout();
            if (onComplete != null)
            {
                onComplete();
            }
        }

        IEnumerator CreateRoutine(Type itemType, IList dataList, int countPerFrame, Action onComplete)
        {
            IsExecutingCoroutine = true;
            // Example: 10 items created at 4 per frame come in batches of 4, 4 and 2, each laid
            // out before yielding. onComplete runs on the frame after the last batch.
            while (ItemList.Count < dataList.Count)
            {
                for (int n = 0; n < countPerFrame && ItemList.Count < dataList.Count; n++)
                {
                    CreateItem(itemType, dataList[ItemList.Count], ItemList.Count);
                }
                DoLayout();
                yield return null;
            }
            IsExecutingCoroutine = false;
            m_CreateRoutine = null;
            if (onComplete != null)
            {
                onComplete();
            }
        }

        void StopCreating()
        {
            if (m_CreateRoutine != null)
            {
                StopCoroutine(m_CreateRoutine);
                m_CreateRoutine = null;
            }
            IsExecutingCoroutine = false;
        }

        public void AddItem(bool doLayout)
        {
            AddItemAt<KListItem>(null, ItemList.Count, doLayout);
        }

        public void AddItem<T>(object data, bool doLayout) where T : KListItem
        {
            AddItemAt<T>(data, ItemList.Count, doLayout);
        }

        public void AddItemAt(int index, bool doLayout)
        {
            AddItemAt<KListItem>(null, index, doLayout);
        }

        public void AddItemAt<T>(object data, int index, bool doLayout) where T : KListItem
        {
            CreateItem(typeof(T), data, index);
            // An insertion at or before the selected slot pushes the selected item down one, so
            // the index is bumped to keep following it.
            if (m_SelectedIndex >= index)
            {
                m_SelectedIndex++;
            }
            if (doLayout)
            {
                DoLayout();
            }
        }

        KListItem CreateItem(Type itemType, object data, int index)
        {
            GameObject template = FindTemplate();
            GameObject go;
            if (template != null)
            {
                // Cloning with worldPositionStays false keeps the template's local values under
                // the list. The index suffix names each copy after its slot at creation.
                go = Instantiate(template, transform, false);
                go.name = template.name + index;
            }
            else
            {
                go = new GameObject("Item" + index, typeof(RectTransform));
                go.transform.SetParent(transform, false);
            }
            go.SetActive(true);
            // A matching component already on the template copy is reused; otherwise the requested
            // type is added.
            KListItem item = (KListItem)go.GetComponent(itemType);
            if (item == null)
            {
                item = (KListItem)go.AddComponent(itemType);
            }
            item.List = this;
            item.IsSelected = false;
            // Data is assigned after insertion and reindexing, so the item already knows its list
            // and Index when it is marked dirty.
            ItemList.Insert(index, item);
            ReIndex(index);
            item.Data = data;
            return item;
        }

        void ReIndex(int from)
        {
            for (int i = from; i < ItemList.Count; i++)
            {
                ItemList[i].Index = i;
                // Moving each item to the last sibling, in list order, makes hierarchy order
                // follow ItemList from this point. Inserting X at 1 into A,B,C moves X, then B,
                // then C to the end, giving A,X,B,C.
                ItemList[i].transform.SetSiblingIndex(int.MaxValue);
            }
        }

        // 按排列方向依次摆放：TopToBottom 每列 TopToBottomCount 个，LeftToRight 每行 LeftToRightCount 个；列表自身尺寸随内容
        public void DoLayout()
        {
            Vector2 size = GetItemSize();
            KListPadding padding = Padding;
            int rows = 0;
            int cols = 0;
            for (int i = 0; i < ItemList.Count; i++)
            {
                int row;
                int col;
                if (Direction == KListDirection.TopToBottom)
                {
                    // Example for TopToBottom with TopToBottomCount 3: item 4 lands at row 1,
                    // column 1, and five items give rows 3 and cols 2.
                    row = i % TopToBottomCount;
                    col = i / TopToBottomCount;
                }
                else
                {
                    row = i / LeftToRightCount;
                    col = i % LeftToRightCount;
                }
                rows = Math.Max(rows, row + 1);
                cols = Math.Max(cols, col + 1);
                // Positions are offsets from the list's top-left corner, so y grows negative
                // downwards. Row 1 with item height 40, gap 10 and top padding 5 sits at y = -55.
                Vector2 pos = new Vector2(padding.Left + col * (size.x + LeftToRightGap), -(padding.Top + row * (size.y + TopToBottomGap)));
                RectTransform rt = ItemList[i].transform as RectTransform;
                if (rt != null)
                {
                    // Anchor and pivot are forced to the top-left so anchoredPosition matches the
                    // computed offsets, whatever the template's settings are.
                    rt.anchorMin = new Vector2(0f, 1f);
                    rt.anchorMax = new Vector2(0f, 1f);
                    rt.pivot = new Vector2(0f, 1f);
                    rt.anchoredPosition = pos;
                }
                else
                {
                    ItemList[i].transform.localPosition = pos;
                }
            }
            RectTransform self = transform as RectTransform;
            if (self != null)
            {
                // Gaps count only between items, hence cols - 1. With 2 columns, item width 100,
                // gap 10 and padding 5 on each side, the list is 5+5+200+10 = 220 wide. An empty
                // list shrinks to its padding.
                float width = padding.Left + padding.Right + cols * size.x + Math.Max(0, cols - 1) * LeftToRightGap;
                float height = padding.Top + padding.Bottom + rows * size.y + Math.Max(0, rows - 1) * TopToBottomGap;
                self.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
                self.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
            }
        }

        Vector2 GetItemSize()
        {
            if (ItemSize != Vector2.zero)
            {
                return ItemSize;
            }
            GameObject template = FindTemplate();
            RectTransform rt = template != null ? template.transform as RectTransform : null;
            // Without a usable template the size is zero, and items are spaced by the gaps alone.
            return rt != null ? rt.rect.size : Vector2.zero;
        }

        public void RemoveItemAt(int index)
        {
            RemoveItemRangle(index, 1);
        }

        public void RemoveAll()
        {
            StopCreating();
            RemoveItemRangle(0, ItemList.Count);
        }

        public void RemoveItemRangle(int start, int count)
        {
            // Removal runs backwards from the end of the range so earlier indexes stay valid.
            // Layout runs once at the end rather than once per item.
            for (int i = start + count - 1; i >= start; i--)
            {
                RemoveItem(i);
            }
            DoLayout();
        }

        // 删掉选中项则变为不选中（会发事件）；删掉选中项之前的项时选中序号跟着前移
        void RemoveItem(int index)
        {
            // Clearing through the SelectedIndex setter fires the change events while the item is
            // still in the list.
            if (index == m_SelectedIndex)
            {
                SelectedIndex = -1;
            }
            else if (index < m_SelectedIndex)
            {
                m_SelectedIndex--;
            }
            KListItem item = ItemList[index];
            ItemList.RemoveAt(index);
            if (item != null)
            {
                item.List = null;
                Destroy(item.gameObject);
            }
            ReIndex(index);
        }

        public KListItem GetItemAt(int index)
        {
            return index >= 0 && index < ItemList.Count ? ItemList[index] : null;
        }

        public GameObject GetChildAt(int index)
        {
            KListItem item = GetItemAt(index);
            return item != null ? item.gameObject : null;
        }

        public int GetItemCount()
        {
            return ItemList.Count;
        }

        // 按 order 重排：新的第 i 项是原来的第 order[i] 项；选中项跟着移动
        public void Reorders(int[] order, bool doLayout)
        {
            KListItem selected = SelectedItem;
            // Each order[i] must be a valid index into the current ItemList. The new sequence is
            // read before ItemList is cleared, so order refers to positions before the move.
            KListItem[] items = new KListItem[order.Length];
            for (int i = 0; i < order.Length; i++)
            {
                items[i] = ItemList[order[i]];
            }
            ItemList.Clear();
            ItemList.AddRange(items);
            ReIndex(0);
            // The selected item is tracked by reference, so the selection follows it to its new
            // position. It becomes -1 if the item is not in the new list.
            m_SelectedIndex = selected != null ? ItemList.IndexOf(selected) : -1;
            if (doLayout)
            {
                DoLayout();
            }
        }

        // 列表项被点击：先选中它，再发点击事件
        internal void OnItemClick(KListItemBase item)
        {
            int index = ItemList.IndexOf(item as KListItem);
            if (index < 0)
            {
                return;
            }
            // Selection happens first, so by the time click listeners run, SelectedIndex already
            // equals the clicked index.
            SelectedIndex = index;
            onItemClick.Invoke(index);
            if (m_ItemClickEventId != 0)
            {
                GUIEventForwarder.AddUIListEvent(m_ItemClickEventId, index);
                KUIEvent.MarkDirty();
            }
        }
    }
}
