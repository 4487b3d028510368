/*
 * OnEnable saves the camera's clear flags and background, then forces a solid black clear and
 * renders every object with the Debug/Overdraw shader, since the replacement tag is empty.
 * OnDisable puts the saved values back. Disabling and destroying both go through OnDisable, so the
 * camera is restored either way.
 */
using UnityEngine;

// 调试用：挂到相机上以 Overdraw 着色器替换渲染（黑底叠加，越亮重绘越多），移除或禁用后还原
[RequireComponent(typeof(Camera))]
public class CameraOverdraw : MonoBehaviour
{
	const string OverdrawShader = "Debug/Overdraw";

	Camera cam;
	CameraClearFlags oldClearFlags;
	Color oldBackground;

	void OnEnable()
	{
		cam = GetComponent<Camera>();
		if (cam == null)
		{
			return;
		}
		oldClearFlags = cam.clearFlags;
		oldBackground = cam.backgroundColor;
		cam.clearFlags = CameraClearFlags.SolidColor;
		cam.backgroundColor = Color.black;
		cam.SetReplacementShader(Shader.Find(OverdrawShader), "");
	}

	void OnDisable()
	{
		if (cam == null)
		{
			return;
		}
		cam.ResetReplacementShader();
		cam.clearFlags = oldClearFlags;
		cam.backgroundColor = oldBackground;
	}
}
