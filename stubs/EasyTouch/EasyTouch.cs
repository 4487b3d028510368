// Stand-in for EasyTouch / Easy Touch Controls (Gesture, BaseFinger, EasyTouch events, ETCJoystick): plain; the host or a test feeds the gestures and drags.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class BaseFinger
{
    public int fingerIndex, touchCount;
    public Vector2 startPosition, position, deltaPosition;
    public float actionTime, deltaTime;
    public Camera pickedCamera;
    public GameObject pickedObject, pickedUIElement;
    public bool isOverGui;
}

public class Gesture : BaseFinger
{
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
    public GameObject GetCurrentFirstPickedUIElement(bool isTwoFinger = false) => pickedUIElement;
    public GameObject GetCurrentPickedObject(bool isTwoFinger = false) => pickedObject;
}

public class EasyTouch : MonoBehaviour
{
    public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }
    public enum EvtType { None, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTap, On_LongTapEnd, On_SwipeEnd, On_Pinch, On_SimpleTap2Fingers, On_OverUIElement, On_UIElementTouchUp }
    public delegate void GestureHandler(Gesture gesture);

    public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTap, On_LongTapEnd,
        On_SwipeEnd, On_Pinch, On_SimpleTap2Fingers, On_OverUIElement, On_UIElementTouchUp;

    // No touch recognition here: the host or a test raises a gesture event through this.
    public static void Fire(EvtType type, Gesture gesture) => (type switch
    {
        EvtType.On_TouchStart => On_TouchStart, EvtType.On_TouchDown => On_TouchDown, EvtType.On_TouchUp => On_TouchUp,
        EvtType.On_SimpleTap => On_SimpleTap, EvtType.On_DoubleTap => On_DoubleTap, EvtType.On_LongTap => On_LongTap,
        EvtType.On_LongTapEnd => On_LongTapEnd, EvtType.On_SwipeEnd => On_SwipeEnd, EvtType.On_Pinch => On_Pinch,
        EvtType.On_SimpleTap2Fingers => On_SimpleTap2Fingers, EvtType.On_OverUIElement => On_OverUIElement,
        EvtType.On_UIElementTouchUp => On_UIElementTouchUp, _ => null
    })?.Invoke(gesture);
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
