/*
 * Each Add*Listener allocates an id from KUIEvent.NewId on first use and returns the same id
 * afterwards. A handler forwards only when its id is non-zero, queuing an event in
 * GUIEventForwarder and calling KUIEvent.MarkDirty. Pointer down, up, enter and exit also invoke
 * local UnityEvents that are created on first access. The pressed pointer's id is held between
 * down and up so Pressure can read that touch. With PassEvent set, each event is then sent up the
 * parent chain.
 */
using System;
using daldarel.ui;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    // 按钮：点击、按下、抬起、进入、离开通过 GUIEventForwarder 交给 Lua（Add*Listener 返回事件 id）
    public class KButton : Button, IKContainer
    {
        [Serializable]
        public class KButtonPointerEvent : UnityEvent<PointerEventData> { }

        // 当前触摸的压力，鼠标按下时为 1
        public float pressure;
        /// <summary>
        /// MaximumPossiblePressure returns this value, and nothing in this class changes it.
        /// </summary>
        public float maximumPossiblePressure = 1f;

        KButtonPointerEvent m_OnPointerUp;
        KButtonPointerEvent m_OnPointerDown;
        KButtonPointerEvent m_OnPointerEnter;
        KButtonPointerEvent m_OnPointerExit;
        /// <summary>
        /// int.MinValue means no pointer is held. In uGUI, negative pointer ids are mouse buttons
        /// and the others are touch finger ids.
        /// </summary>
        int m_PointerId = int.MinValue;

        /// <summary>
        /// Created on first access. CleanUpAllListener's calls also create them.
        /// </summary>
        public KButtonPointerEvent onPointerUp { get { return m_OnPointerUp ?? (m_OnPointerUp = new KButtonPointerEvent()); } }
        public KButtonPointerEvent onPointerDown { get { return m_OnPointerDown ?? (m_OnPointerDown = new KButtonPointerEvent()); } }
        public KButtonPointerEvent onPointerEnter { get { return m_OnPointerEnter ?? (m_OnPointerEnter = new KButtonPointerEvent()); } }
        public KButtonPointerEvent onPointerExit { get { return m_OnPointerExit ?? (m_OnPointerExit = new KButtonPointerEvent()); } }

        /// <summary>
        /// Unlike the other ids, this one has a public setter, so a caller can assign a click id
        /// directly.
        /// </summary>
        public int ClickEventId { get; set; }
        public int ClickBeginEventId { get; private set; }
        public int ClickEndEventId { get; private set; }
        public int ClickEnterEventId { get; private set; }
        public int ClickExitEventId { get; private set; }
        public int ClickPosEventId { get; private set; }

        // 为 true 时指针事件在自己处理完后继续传给父节点上的处理者
        public bool PassEvent { get; set; }

        /// <summary>
        /// Refreshes from the live touch before returning, so the value follows the finger while it
        /// is held.
        /// </summary>
        public float Pressure
        {
            get
            {
                RefreshPressure();
                return pressure;
            }
        }

        public float MaximumPossiblePressure
        {
            get { return maximumPossiblePressure; }
        }

        public Text Label
        {
            // Searches this object and its children, inactive ones included, on every read and
            // returns the first Text found.
            get { return GetComponentInChildren<Text>(true); }
        }

        public bool Visible
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        int InstanceId
        {
            get { return gameObject.GetInstanceID(); }
        }

        bool CanRespond(PointerEventData eventData)
        {
            // Only the left button counts. Enter and exit skip this check and test only active and
            // interactable.
            return eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable();
        }

        public int AddClickListener()
        {
            // Zero means not registered, so only the first call allocates an id.
            if (ClickEventId == 0)
            {
                ClickEventId = KUIEvent.NewId();
            }
            return ClickEventId;
        }

        public int AddClickBeginListener()
        {
            if (ClickBeginEventId == 0)
            {
                ClickBeginEventId = KUIEvent.NewId();
            }
            return ClickBeginEventId;
        }

        public int AddClickEndListener()
        {
            if (ClickEndEventId == 0)
            {
                ClickEndEventId = KUIEvent.NewId();
            }
            return ClickEndEventId;
        }

        public int AddClickEnterListener()
        {
            if (ClickEnterEventId == 0)
            {
                ClickEnterEventId = KUIEvent.NewId();
            }
            return ClickEnterEventId;
        }

        public int AddClickExitListener()
        {
            if (ClickExitEventId == 0)
            {
                ClickExitEventId = KUIEvent.NewId();
            }
            return ClickExitEventId;
        }

        // 抬起时连同指针的屏幕坐标一起发出
        public int AddClickEndWithPosListener()
        {
            if (ClickPosEventId == 0)
            {
                ClickPosEventId = KUIEvent.NewId();
            }
            return ClickPosEventId;
        }

        public void CleanUpAllListener()
        {
            // After this, handlers forward nothing until an Add*Listener is called again, which
            // allocates a new id.
            ClickEventId = 0;
            ClickBeginEventId = 0;
            ClickEndEventId = 0;
            ClickEnterEventId = 0;
            ClickExitEventId = 0;
            ClickPosEventId = 0;
            onClick.RemoveAllListeners();
            onPointerUp.RemoveAllListeners();
            onPointerDown.RemoveAllListeners();
            onPointerEnter.RemoveAllListeners();
            onPointerExit.RemoveAllListeners();
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            // Forwarded before base.OnPointerClick, so the Lua event is queued before the onClick
            // listeners run.
            if (CanRespond(eventData) && ClickEventId != 0)
            {
                GUIEventForwarder.AddBtnClickEvent(ClickEventId, InstanceId);
                KUIEvent.MarkDirty();
            }
            base.OnPointerClick(eventData);
            if (PassEvent)
            {
                PassPointEvent(eventData, ExecuteEvents.pointerClickHandler);
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (CanRespond(eventData))
            {
                // Kept so RefreshPressure can find this touch until the pointer goes up.
                m_PointerId = eventData.pointerId;
                RefreshPressure();
                if (ClickBeginEventId != 0)
                {
                    GUIEventForwarder.AddBtnPointerDownEvent(ClickBeginEventId, InstanceId);
                    KUIEvent.MarkDirty();
                }
                onPointerDown.Invoke(eventData);
            }
            if (PassEvent)
            {
                PassPointEvent(eventData, ExecuteEvents.pointerDownHandler);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            if (CanRespond(eventData))
            {
                m_PointerId = int.MinValue;
                pressure = 0f;
                if (ClickEndEventId != 0)
                {
                    GUIEventForwarder.AddBtnPointerUpEvent(ClickEndEventId, InstanceId);
                    KUIEvent.MarkDirty();
                }
                if (ClickPosEventId != 0)
                {
                    // Sends the pointer's screen position at release as separate x and y values.
                    GUIEventForwarder.AddUIPositionEvent(ClickPosEventId, eventData.position.x, eventData.position.y);
                    KUIEvent.MarkDirty();
                }
                onPointerUp.Invoke(eventData);
            }
            if (PassEvent)
            {
                PassPointEvent(eventData, ExecuteEvents.pointerUpHandler);
            }
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);
            if (IsActive() && IsInteractable())
            {
                if (ClickEnterEventId != 0)
                {
                    GUIEventForwarder.AddUIVoidEvent(ClickEnterEventId);
                    KUIEvent.MarkDirty();
                }
                onPointerEnter.Invoke(eventData);
            }
            if (PassEvent)
            {
                PassPointEvent(eventData, ExecuteEvents.pointerEnterHandler);
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            if (IsActive() && IsInteractable())
            {
                if (ClickExitEventId != 0)
                {
                    GUIEventForwarder.AddUIVoidEvent(ClickExitEventId);
                    KUIEvent.MarkDirty();
                }
                onPointerExit.Invoke(eventData);
            }
            if (PassEvent)
            {
                PassPointEvent(eventData, ExecuteEvents.pointerExitHandler);
            }
        }

        // 把指针事件交给父节点链上第一个能处理它的对象（按钮下面的那一层）
        public void PassPointEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : class, IEventSystemHandler
        {
            // Starting at the parent keeps this button out of the dispatch. ExecuteHierarchy stops
            // at the first object up the chain that has a matching handler.
            Transform parent = transform.parent;
            if (parent != null)
            {
                ExecuteEvents.ExecuteHierarchy(parent.gameObject, data, function);
            }
        }

        // 按住时从对应的触摸读取压力；鼠标没有压力，按下记为 1
        void RefreshPressure()
        {
            // With no held pointer, the last value is left as it is.
            if (m_PointerId == int.MinValue)
            {
                return;
            }
            if (m_PointerId < 0)
            {
                pressure = 1f;
                return;
            }
            // If the touch is no longer listed in Input, pressure keeps its last value.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.fingerId == m_PointerId)
                {
                    pressure = touch.pressure;
                    return;
                }
            }
        }

        protected override void OnDisable()
        {
            // A button disabled while held never receives its pointer-up, so the held state is
            // cleared here to keep Pressure from reporting a stale value.
            m_PointerId = int.MinValue;
            pressure = 0f;
            base.OnDisable();
        }

        /// <summary>
        /// Child lookups are delegated to KContainer with this button's transform as the root.
        /// </summary>
        public GameObject GetChild(string path)
        {
            return KContainer.FindChild(transform, path);
        }

        public T GetChildComponent<T>(string path) where T : Component
        {
            return KContainer.FindChildComponent<T>(transform, path);
        }

        public T AddChildComponent<T>(string path) where T : Component
        {
            return KContainer.AddChildComponent<T>(transform, path);
        }
    }
}
