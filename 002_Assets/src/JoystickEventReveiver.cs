/*
 * Registers this object's ETCJoystick with InputMgr on Start and releases it on destroy,
 * bracketing the object's lifetime.
 */
using UnityEngine;

/// <summary>
/// 遥感消息转发
/// </summary>
public class JoystickEventReveiver : MonoBehaviour
{
	void Start()
	{
		daldarel.InputMgr.Instance.BindJoystickEvent(this.GetComponent<ETCJoystick>());
	}

	void OnDestroy()
	{
		daldarel.InputMgr.Instance.ReleaseETCJoystick(this.GetComponent<ETCJoystick>());
	}
}
