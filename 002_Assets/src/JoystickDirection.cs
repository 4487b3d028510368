/*
 * Shows an arrow and background while the ETCJoystick on this object is in use, turning the arrow
 * toward the stick. The thumb is set to half alpha when idle and full alpha when active. Start
 * subscribes the handlers and looks up the Thumb image, replacing any img set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoystickDirection : MonoBehaviour
{
	public GameObject direction;
	public GameObject background;
	public Image img;
	private ETCJoystick joystick;

	void Start()
	{
		joystick = GetComponent<ETCJoystick>();
		joystick.onMoveStart += new ETCJoystick.StartEndHandle(OnJoystickStart);
		joystick.onMove += OnJoystickMove;
		joystick.onTouchUp += new ETCJoystick.StartEndHandle(OnJoystickEnd);
		img = transform.Find("Thumb").GetComponent<Image>();
		Color color = img.color;
		img.color = new Color(color.r, color.g, color.b, 0.5f);
	}

	void Update()
	{
	}

	void OnJoystickStart()
	{
		// Start only shows visuals for a visible joystick, while end always hides them.
		if (joystick.visible)
		{
			direction.SetActive(true);
			background.SetActive(true);
			Color color = img.color;
			img.color = new Color(color.r, color.g, color.b, 1f);
		}
	}

	void OnJoystickMove(Vector2 pos)
	{
		Vector3 forward = new Vector3(pos.x, pos.y, 0f);
		forward.Normalize();
		// Points the arrow's local Y axis along the stick direction.
		direction.transform.up = forward;
	}

	void OnJoystickEnd()
	{
		direction.SetActive(false);
		background.SetActive(false);
		Color color = img.color;
		img.color = new Color(color.r, color.g, color.b, 0.5f);
	}
}
