/*
 * Directional button over a joystick. It sends start plus its fixed dir on press, toggles the down
 * and select highlights, and forwards up and drag to the ETCJoystick on its parent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class JoystickBtn : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    public GameObject down;
    public GameObject select;

    public Vector2 dir;

    public void OnPointerDown(PointerEventData eventData)
    {
        down.SetActive(true);
        select.SetActive(true);
        daldarel.EventCenter.AddJoystickStartEvent();
        daldarel.EventCenter.AddJoystickMoveEvent(dir);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        down.SetActive(false);
        // A release without movement clears select and sends no end event; a moving release keeps
        // select on and sends end.
        if (!eventData.IsPointerMoving())
        {
            select.SetActive(false);
        }
        else
        {
            daldarel.EventCenter.AddJoystickEndEvent();
        }
        transform.parent.GetComponent<ETCJoystick>().OnPointerUp(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        down.SetActive(false);
        transform.parent.GetComponent<ETCJoystick>().OnDrag(eventData);
    }
}
