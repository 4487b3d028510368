/*
 * Base for list items: holds the item's Index, arbitrary Data and a selection flag. A left click
 * calls the owning KList first and then the item's own onClick. Setting Data only marks the item
 * dirty, and LateUpdate performs the refresh. GetResourceClone copies parts of the list template
 * into the item at matching paths.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
    // KList 的列表项基类：序号、数据、选中状态和点击
    public class KListItemBase : KContainer, IPointerClickHandler
    {
        [Serializable]
        public class KListItemEvent : UnityEvent<KListItemBase> { }

        object m_Data;
        bool m_IsSelected;
        bool m_DataDirty;
        KListItemEvent m_OnClick;
        /// <summary>
        /// KList assigns this when it creates the item and clears it on removal. When it is unset,
        /// the getter searches the parents instead.
        /// </summary>
        KList m_List;

        public int Index { get; set; }

        // 设置数据后标脏，在本帧 LateUpdate 刷新
        public object Data
        {
            get { return m_Data; }
            set
            {
                // Setting Data several times in one frame still causes just one OnRefreshData.
                m_Data = value;
                SetDataDirty();
            }
        }

        public virtual bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; }
        }

        public KListItemEvent onClick
        {
            get { return m_OnClick ?? (m_OnClick = new KListItemEvent()); }
        }

        public KList List
        {
            get
            {
                if (m_List == null)
                {
                    m_List = GetComponentInParent<KList>();
                }
                return m_List;
            }
            internal set { m_List = value; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Only the left button counts; right and middle clicks neither select the item nor
            // fire onClick.
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            KList list = List;
            if (list != null)
            {
                list.OnItemClick(this);
            }
            onClick.Invoke(this);
        }

        public void SetDataDirty()
        {
            m_DataDirty = true;
        }

        // 立即刷新：清掉脏标记，由子类按 Data 更新显示
        public void DoRefreshData()
        {
            // The flag is cleared before OnRefreshData, so Data set during the refresh marks the
            // item again and triggers another refresh in a later LateUpdate.
            m_DataDirty = false;
            OnRefreshData();
        }

        // KListItem 的显示由 Lua 在 SetDataList 的回调里按 Data 刷新；C# 写的列表项重写此方法
        protected virtual void OnRefreshData()
        {
        }

        protected virtual void LateUpdate()
        {
            if (m_DataDirty)
            {
                DoRefreshData();
            }
        }

        // 复制列表模板里 name 路径上的资源，放到本项里同样的位置
        public GameObject GetResourceClone(string name)
        {
            KList list = List;
            GameObject res = list != null ? list.GetResourceFromTemplate(name) : null;
            if (res == null)
            {
                return null;
            }
            Transform parent = transform;
            int slash = name.LastIndexOf('/');
            // For "A/B/C" the clone goes under this item's "A/B" when that node exists, otherwise
            // directly under the item. A name with no slash, or only a leading one, places the
            // clone at the item's root.
            if (slash > 0)
            {
                Transform found = transform.Find(name.Substring(0, slash));
                if (found != null)
                {
                    parent = found;
                }
            }
            GameObject clone = Instantiate(res, parent, false);
            // Instantiate appends "(Clone)", so the source name is restored to keep later path
            // lookups by that name working.
            clone.name = res.name;
            // The source sits inside the deactivated template and may itself be inactive, so the
            // clone is switched on.
            clone.SetActive(true);
            return clone;
        }

        public T GetResourceCloneComponent<T>(string name) where T : Component
        {
            GameObject clone = GetResourceClone(name);
            return clone != null ? clone.GetComponent<T>() : null;
        }
    }
}
