using UnityEngine;

// SkillJoystick 用：UI节点的 Transform 即 RectTransform
public static class SkillJoystickExtension
{
	public static RectTransform rectTransform(this Transform t)
	{
		return t as RectTransform;
	}
}
