// Stand-in for EasyTouch / Easy Touch Controls (Gesture, BaseFinger, EasyTouch events, ETCJoystick): plain. While an EasyTouch is alive it turns
// Input's touches (the mouse is finger 0 when there are none) into the gestures the game listens to; ETCJoystick takes the EventSystem's drags.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class BaseFinger
{
    public int fingerIndex, touchCount;
    public Vector2 startPosition, position, deltaPosition;
    public float actionTime, deltaTime;
    public GameObject pickedObject, pickedUIElement;
    public bool isOverGui;
}

public class Gesture : BaseFinger
{
    internal Gesture Copy() => (Gesture)MemberwiseClone();
    public EasyTouch.SwipeDirection swipe;
    public float swipeLength, deltaPinch, twistAngle, twoFingerDistance;
    public Vector2 swipeVector;

    // Screen point at depth z (or at the depth of a world point) through the main camera.
    public Vector3 GetTouchToWorldPoint(float z) => Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
    public Vector3 GetTouchToWorldPoint(Vector3 position3D) =>
        GetTouchToWorldPoint(Camera.main.transform.InverseTransformPoint(position3D).z);
    public float GetSwipeOrDragAngle() => Mathf.Atan2(swipeVector.normalized.y, swipeVector.normalized.x) * Mathf.Rad2Deg;
    public Vector2 NormalizedPosition() => new Vector2(position.x / Screen.width, position.y / Screen.height);
    public bool IsOverUIElement() => isOverGui || pickedUIElement != null;
    public bool IsOverRectTransform(RectTransform tr, Camera camera = null) => RectTransformUtility.RectangleContainsScreenPoint(tr, position, camera);
    /// <summary>
    /// This stub returns the element stored by the last recognition frame and ignores isTwoFinger,
    /// whereas EasyTouch looks up the UI element under the gesture when this is called.
    /// </summary>
    public GameObject GetCurrentFirstPickedUIElement(bool isTwoFinger = false) => pickedUIElement;
    public GameObject GetCurrentPickedObject(bool isTwoFinger = false) => pickedObject;
}

public class EasyTouch : MonoBehaviour
{
    public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }
    /// <summary>
    /// This stub has only the event kinds it raises, while EasyTouch's own list is much longer,
    /// with drags, swipes in progress, twists, cancels and more.
    /// </summary>
    public enum EvtType { None, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTap, On_LongTapEnd, On_SwipeEnd, On_Pinch, On_SimpleTap2Fingers, On_OverUIElement, On_UIElementTouchUp }
    public delegate void GestureHandler(Gesture gesture);

    public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTap, On_LongTapEnd,
        On_SwipeEnd, On_Pinch, On_SimpleTap2Fingers, On_OverUIElement, On_UIElementTouchUp;

    // A gesture event raised to its listeners (the recognition below).
    static void Fire(EvtType type, Gesture gesture) => (type switch
    {
        EvtType.On_TouchStart => On_TouchStart, EvtType.On_TouchDown => On_TouchDown, EvtType.On_TouchUp => On_TouchUp,
        EvtType.On_SimpleTap => On_SimpleTap, EvtType.On_DoubleTap => On_DoubleTap, EvtType.On_LongTap => On_LongTap,
        EvtType.On_LongTapEnd => On_LongTapEnd, EvtType.On_SwipeEnd => On_SwipeEnd, EvtType.On_Pinch => On_Pinch,
        EvtType.On_SimpleTap2Fingers => On_SimpleTap2Fingers, EvtType.On_OverUIElement => On_OverUIElement,
        EvtType.On_UIElementTouchUp => On_UIElementTouchUp, _ => null
    })?.Invoke(gesture);

    // The recognition, each frame: a finger held still longer than LongTapTime is a long tap (each frame, then its end); one that moved
    // more than Tolerance pixels ends as a swipe; else it is a tap, a double tap when the last tap ended within DoubleTapTime. Two fingers
    // pinch as their distance changes, or tap together. A finger that starts over a UI element is over the UI until it lifts.
    const float LongTapTime = 1f, DoubleTapTime = 0.3f, Tolerance = 15f;
    class Finger { public Gesture g; public float start; public bool moved, longTap, overUI, two; }
    readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();
    float lastTap = -1f, twoStart, distance;
    bool twoFingers, twoMoved;
    Vector2 mouse;

    void Update()
    {
        var touches = new List<Touch>(Input.touches);
        if (touches.Count == 0 && (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)))
        {
            Vector2 at = Input.mousePosition;
            touches.Add(new Touch { fingerId = 0, position = at, phase = Input.GetMouseButtonDown(0) ? TouchPhase.Began : Input.GetMouseButtonUp(0) ? TouchPhase.Ended : at != mouse ? TouchPhase.Moved : TouchPhase.Stationary });
        }
        mouse = Input.mousePosition;
        foreach (var t in touches)
        {
            var ui = UIElementAt(t.position);
            if (t.phase == TouchPhase.Began) fingers[t.fingerId] = new Finger { g = new Gesture { fingerIndex = t.fingerId, startPosition = t.position, position = t.position }, start = Time.time, overUI = ui != null };
            if (!fingers.TryGetValue(t.fingerId, out var f)) continue;
            var g = f.g;
            g.deltaPosition = t.position - g.position; g.position = t.position; g.touchCount = touches.Count;
            g.actionTime = Time.time - f.start; g.deltaTime = Time.deltaTime;
            g.pickedUIElement = ui; g.isOverGui = ui != null;
            bool ended = Ended(t);
            if (f.overUI) { Fire(EvtType.On_OverUIElement, g.Copy()); if (ended) Fire(EvtType.On_UIElementTouchUp, g.Copy()); continue; }
            if (touches.Count > 1) f.two = true;
            if (f.two) continue;
            Fire(t.phase == TouchPhase.Began ? EvtType.On_TouchStart : ended ? EvtType.On_TouchUp : EvtType.On_TouchDown, g.Copy());
            f.moved |= (g.position - g.startPosition).magnitude > Tolerance;
            if (!f.moved && !ended && g.actionTime >= LongTapTime) { f.longTap = true; Fire(EvtType.On_LongTap, g.Copy()); }
            if (!ended) continue;
            if (f.longTap) Fire(EvtType.On_LongTapEnd, g.Copy());
            else if (f.moved)
            {
                g.swipeVector = g.position - g.startPosition; g.swipeLength = g.swipeVector.magnitude; g.swipe = Direction(g.swipeVector);
                Fire(EvtType.On_SwipeEnd, g.Copy());
            }
            else if (lastTap >= 0 && Time.time - lastTap <= DoubleTapTime) { lastTap = -1f; Fire(EvtType.On_DoubleTap, g.Copy()); }
            else { lastTap = Time.time; Fire(EvtType.On_SimpleTap, g.Copy()); }
        }
        if (touches.Count == 2 && touches.TrueForAll(t => fingers.ContainsKey(t.fingerId) && !fingers[t.fingerId].overUI))
        {
            var d = Vector2.Distance(touches[0].position, touches[1].position);
            if (!twoFingers) { twoFingers = true; twoMoved = false; twoStart = Time.time; distance = d; }
            var two = fingers[touches[0].fingerId].g.Copy();
            two.twoFingerDistance = d; two.deltaPinch = d - distance; two.position = (touches[0].position + touches[1].position) / 2f;
            if (d != distance) { twoMoved = true; distance = d; Fire(EvtType.On_Pinch, two); }
            if (touches.Exists(Ended) && !twoMoved && Time.time - twoStart < LongTapTime) Fire(EvtType.On_SimpleTap2Fingers, two);
        }
        else twoFingers = false;
        foreach (var t in touches) if (Ended(t)) fingers.Remove(t.fingerId);
    }

    static bool Ended(Touch t) => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;

    static GameObject UIElementAt(Vector2 position)
    {
        if (EventSystem.current == null) return null;
        var hits = new List<RaycastResult>();
        EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = position }, hits);
        return hits.Count > 0 ? hits[0].gameObject : null;
    }

    static SwipeDirection Direction(Vector2 v)
    {
        var sector = Mathf.RoundToInt(Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg / 45f);
        return new[] { SwipeDirection.Left, SwipeDirection.DownLeft, SwipeDirection.Down, SwipeDirection.DownRight, SwipeDirection.Right, SwipeDirection.UpRight, SwipeDirection.Up, SwipeDirection.UpLeft, SwipeDirection.Left }[sector + 4];
    }
}

public class ETCAxis
{
    public float axisValue;
}

// A joystick: a drag moves the thumb within the radius (half the joystick's width) and reports the offset as -1..1 on each axis.
public class ETCJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public delegate void StartEndHandle();
    public delegate void MoveHandle(Vector2 value);
    public event StartEndHandle onTouchStart, onMoveStart, onMoveEnd, onTouchUp;
    public event MoveHandle onMove;

    public RectTransform thumb;
    public ETCAxis axisX = new ETCAxis(), axisY = new ETCAxis();
    /// <summary>
    /// In this stub visible is only a stored flag, so setting it shows or hides nothing, unlike
    /// Easy Touch Controls, where changing it toggles the control's display.
    /// </summary>
    public bool visible { get; set; } = true;
    public bool isOnTouch { get; private set; }
    public bool isOnDrag { get; private set; }

    float Radius
    {
        get { var rt = transform as RectTransform; return rt != null && rt.sizeDelta.x > 0 ? rt.sizeDelta.x / 2f : 1f; }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (isOnTouch) return;
        isOnTouch = true;
        onTouchStart?.Invoke();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!isOnTouch) OnPointerDown(eventData);
        if (!isOnDrag) { isOnDrag = true; onMoveStart?.Invoke(); }
        var offset = Vector2.ClampMagnitude(eventData.position - eventData.pressPosition, Radius);
        if (thumb != null) thumb.localPosition = new Vector3(offset.x, offset.y, 0f);
        var value = offset / Radius;
        axisX.axisValue = value.x; axisY.axisValue = value.y;
        onMove?.Invoke(value);
    }

    public void OnPointerUp(PointerEventData eventData) => Release();

    // Moves the joystick to a screen position (an overlay canvas: screen and world positions agree).
    public void SetScreenPos(Vector2 pos) => transform.position = new Vector3(pos.x, pos.y, transform.position.z);

    public void ReSet() => Release();

    void Release()
    {
        bool wasDrag = isOnDrag, wasTouch = isOnTouch;
        isOnDrag = isOnTouch = false;
        axisX.axisValue = axisY.axisValue = 0f;
        if (thumb != null) thumb.localPosition = Vector3.zero;
        if (wasDrag) onMoveEnd?.Invoke();
        if (wasTouch) onTouchUp?.Invoke();
    }
}
