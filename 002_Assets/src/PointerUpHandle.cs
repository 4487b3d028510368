/*
 * Republishes pointer-up on this element as a UnityEvent for listeners to subscribe to.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PointerUpHandle : MonoBehaviour, IPointerUpHandler
{
	public class PointerUpEvent : UnityEngine.Events.UnityEvent { }
	
	public PointerUpEvent onPointerUp = new PointerUpEvent();

	public void OnPointerUp(PointerEventData eventData)
	{
		onPointerUp.Invoke();
	}
}
