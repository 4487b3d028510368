/*
 * Shows move while this object's ETCJoystick moves and hides it on touch up. It only shows when
 * the joystick is visible, but hiding is unconditional.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickState : MonoBehaviour
{
	public GameObject move;
	private ETCJoystick joystick;

	void Start()
	{
		joystick = GetComponent<ETCJoystick>();
		joystick.onMoveStart += new ETCJoystick.StartEndHandle(OnJoystickStart);
		joystick.onTouchUp += new ETCJoystick.StartEndHandle(OnJoystickEnd);
	}

	void OnJoystickStart()
	{
		if (joystick.visible)
		{
			move.SetActive(true);
		}
	}

	void OnJoystickEnd()
	{
		move.SetActive(false);
	}
}
