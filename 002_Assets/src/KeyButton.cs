/*
 * Maps a keyboard key onto a UI button: releasing the key invokes onClick and any PointerUpHandle,
 * and pressing it invokes any PointerDownHandle.
 */
using UnityEngine;
using UnityEngine.UI;

namespace daldarel
{
public class KeyButton : MonoBehaviour {
	public string key;
	Button bt;
	PointerDownHandle down;
	PointerUpHandle up;
	// Use this for initialization
	void Start () 
	{
		bt = GetComponent<Button>();
		down = GetComponent<PointerDownHandle>();
		up =GetComponent<PointerUpHandle>();
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyUp(key) )
		{
			bt.onClick.Invoke();
		}

		if( down != null && Input.GetKeyDown(key) )
		{
			down.onPointerDown.Invoke();
		}
		if( up != null && Input.GetKeyUp(key) )
		{
			up.onPointerUp.Invoke();
		}
	}
}
}
