/*
 * Republishes pointer-down on this element as a UnityEvent so listeners can subscribe without
 * implementing the handler.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PointerDownHandle : MonoBehaviour, IPointerDownHandler
{
	public class PointerDownEvent : UnityEngine.Events.UnityEvent { }
	
	public PointerDownEvent onPointerDown = new PointerDownEvent();

	public void OnPointerDown(PointerEventData eventData)
	{
		onPointerDown.Invoke();
	}
}
