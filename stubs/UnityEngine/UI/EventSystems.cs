// Stand-in for Unity's UnityEngine.EventSystems: event data, handler interfaces and real dispatch to the components that implement them;
// the EventSystem also does the standalone input module's part (the pointers of Input over the UI's rects on screen).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class BaseEventData
    {
        protected readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        /// <summary>
        /// Nothing sets this, as this stub has no Use method, so it stays false and
        /// ExecuteHierarchy never stops early; in Unity, Use marks the data as used.
        /// </summary>
        public bool used { get; private set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
        public Vector2 screenPosition;
        public Vector3 worldPosition;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { eligibleForClick = false; pointerId = -1; useDragThreshold = true; }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public bool useDragThreshold { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public bool IsPointerMoving() => delta.sqrMagnitude > 0f;
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class => data as T ?? throw new System.ArgumentException($"Invalid type: {data?.GetType()} passed to event expecting {typeof(T)}");

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IInitializePotentialDragHandler> initializePotentialDrag { get; } = (h, d) => h.OnInitializePotentialDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IDragHandler> dragHandler { get; } = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<ISelectHandler> selectHandler { get; } = (h, d) => h.OnSelect(d);
        public static EventFunction<IDeselectHandler> deselectHandler { get; } = (h, d) => h.OnDeselect(d);

        // The components of target that implement T and are active and enabled (non-Behaviours count when their GameObject is active).
        static List<T> Handlers<T>(GameObject target) where T : class, IEventSystemHandler
        {
            var list = new List<T>();
            if (target == null || !target.activeInHierarchy) return list;
            foreach (var c in target.GetComponents<Component>())
                if (c is T h && (!(c is Behaviour b) || b.enabled)) list.Add(h);
            return list;
        }

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : class, IEventSystemHandler
        {
            var handlers = Handlers<T>(target);
            foreach (var h in handlers)
            {
                try { functor(h, eventData); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
            return handlers.Count > 0;
        }

        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : class, IEventSystemHandler
        {
            for (var t = root != null ? root.transform : null; t != null; t = t.parent)
            {
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
                if (eventData != null && eventData.used) break;
            }
            return null;
        }

        public static bool CanHandleEvent<T>(GameObject go) where T : class, IEventSystemHandler => Handlers<T>(go).Count > 0;

        public static GameObject GetEventHandler<T>(GameObject root) where T : class, IEventSystemHandler
        {
            for (var t = root != null ? root.transform : null; t != null; t = t.parent)
                if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        public int pixelDragThreshold { get; set; } = 10;
        public GameObject currentSelectedGameObject { get; private set; }
        bool alreadySelecting;

        protected override void OnEnable() { base.OnEnable(); if (current == null) current = this; }
        protected override void OnDisable() { if (current == this) current = null; base.OnDisable(); }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested call while selecting returns silently here; Unity logs an error for it.
            if (alreadySelecting || selected == currentSelectedGameObject) return;
            alreadySelecting = true;
            ExecuteEvents.Execute(currentSelectedGameObject, pointer, ExecuteEvents.deselectHandler);
            currentSelectedGameObject = selected;
            ExecuteEvents.Execute(currentSelectedGameObject, pointer, ExecuteEvents.selectHandler);
            alreadySelecting = false;
        }

        // The UI under a point, topmost first: each active Graphic that is a raycast target and whose rect on screen (through its
        // canvas's camera, none for an overlay) holds the point; a higher canvas sorting order, then later in the hierarchy, is on top.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            var hits = new List<(UI.Graphic g, int order, int index)>();
            // Graphics are collected directly, with no raycaster components asked; in Unity only
            // raycasters such as a canvas's GraphicRaycaster find hits, and physics raycasters can
            // also hit colliders.
            foreach (var root in SceneManagement.SceneManager.AllRoots())
                foreach (var g in root.GetComponentsInChildren<UI.Graphic>())
                {
                    var canvas = g.GetComponentInParent<Canvas>();
                    var cam = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
                    if (g.raycastTarget && g.isActiveAndEnabled && RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam))
                        hits.Add((g, canvas != null ? canvas.sortingOrder : 0, hits.Count));
                }
            foreach (var h in hits.OrderByDescending(h => h.order).ThenByDescending(h => h.index))
                raycastResults.Add(new RaycastResult { gameObject = h.g.gameObject, screenPosition = eventData.position, worldPosition = h.g.transform.position });
        }

        // The standalone input module's part, each frame: the mouse's left button, or each touch, is a pointer; the UI element under
        // it gets enter/exit, down, up and click, and the drag handler above it begin-drag, drag and end-drag; a press away from the selection deselects it.
        readonly Dictionary<int, PointerEventData> m_Pointers = new Dictionary<int, PointerEventData>();
        protected virtual void Update()
        {
            if (current != this) return;
            if (Input.touchCount > 0)
                foreach (var t in Input.touches) Process(t.fingerId, t.position, t.phase == TouchPhase.Began, t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled, true);
            else Process(-1, Input.mousePosition, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0), Input.GetMouseButton(0));
        }

        void Process(int id, Vector2 position, bool pressed, bool released, bool held)
        {
            if (!m_Pointers.TryGetValue(id, out var p)) m_Pointers[id] = p = new PointerEventData(this) { pointerId = id, position = position };
            p.delta = position - p.position;
            p.position = position;
            var hits = new List<RaycastResult>();
            RaycastAll(p, hits);
            p.pointerCurrentRaycast = hits.FirstOrDefault();
            var target = p.pointerCurrentRaycast.gameObject;
            if (p.pointerEnter != target)
            {
                // Exit and enter reach only the nearest handler up each hierarchy; Unity sends
                // them to every object between each target and the common ancestor of the old and
                // new targets.
                ExecuteEvents.ExecuteHierarchy(p.pointerEnter, p, ExecuteEvents.pointerExitHandler);
                p.pointerEnter = target;
                ExecuteEvents.ExecuteHierarchy(target, p, ExecuteEvents.pointerEnterHandler);
            }
            if (pressed)
            {
                p.pressPosition = position; p.eligibleForClick = true; p.dragging = false;
                if (ExecuteEvents.GetEventHandler<ISelectHandler>(target) != currentSelectedGameObject) SetSelectedGameObject(null, p);
                p.pointerPress = ExecuteEvents.ExecuteHierarchy(target, p, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
                p.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(target);
                ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.initializePotentialDrag);
            }
            else if (held && p.pointerDrag != null)
            {
                // useDragThreshold is not read: the threshold always applies, whereas Unity starts
                // a drag without waiting for it when that flag is false.
                if (!p.dragging && (position - p.pressPosition).sqrMagnitude >= pixelDragThreshold * pixelDragThreshold)
                {
                    ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.beginDragHandler);
                    p.dragging = true;
                    if (p.pointerPress != p.pointerDrag) { ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler); p.eligibleForClick = false; p.pointerPress = null; }
                }
                if (p.dragging && p.IsPointerMoving()) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.dragHandler);
            }
            if (!released) return;
            // No drop event is sent on release, unlike Unity, which sends one to the drop handler
            // under the pointer when a drag ends.
            ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler);
            if (p.eligibleForClick && p.pointerPress != null && ExecuteEvents.GetEventHandler<IPointerClickHandler>(target) == p.pointerPress)
                ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerClickHandler);
            if (p.dragging) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.endDragHandler);
            p.eligibleForClick = p.dragging = false;
            p.pointerPress = p.pointerDrag = null;
            if (id < 0) return;
            ExecuteEvents.ExecuteHierarchy(p.pointerEnter, p, ExecuteEvents.pointerExitHandler); // a lifted finger leaves
            m_Pointers.Remove(id);
        }
    }
}
