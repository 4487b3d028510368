/*
 * Shows a webcam feed on this object's material and sizes the object to the camera image. Start
 * opens the device chosen by Camertype. Once the texture reports a real size, Update scales the
 * object, fits the parent camera's field of view to it and applies the video rotation.
 */
using UnityEngine;

public class ARCameraSetting : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		initWebCamera ();
	}
	
	//脚本启动时需要设置的参数
	public int Camertype;//摄像头类型
	public int CamerFPS;//摄像头帧
 
	public int CamerWidth;//摄像头的宽度
 
	public int CamerHeight;//摄像头的高度
	WebCamTexture t;
	WebCamDevice[] mWebCamDevices;
	void initWebCamera ()
	{
		mWebCamDevices = WebCamTexture.devices;
		if (mWebCamDevices.Length == 0) {
			return;
		}
		// Camertype must be a valid index into the device list.
		string requestedDeviceName = mWebCamDevices [Camertype].name;

		t = new WebCamTexture (requestedDeviceName);
		t.requestedFPS = CamerFPS;
		t.requestedHeight = CamerHeight;
		t.requestedWidth = CamerWidth;
		GetComponent<Renderer> ().material.mainTexture = t;
		t.Play ();




	}
	bool isNeedSetCamera = true;
	// Update is called once per frame
	void Update ()
	{
		if (isNeedSetCamera && t!=null && t.width > 200 && t.height > 200) {
			transform.localScale = new Vector3 (t.width, t.height * (t.videoVerticallyMirrored ? -1 : 1), 1);
			

			// This is the vertical field of view that spans the image height at distance z, minus
			// one degree. For example, height 480 at z 240 gives 2 * atan(1) = 90 degrees, then
			// 89.
			gameObject.GetComponentInParent<Camera> ().fieldOfView = Mathf.Atan (t.height / 2f  / gameObject.transform.localPosition.z) * Mathf.Rad2Deg * 2 - 1;



			// Both sizes exceed 200 inside this branch, so the flag always becomes false here, and
			// only StartWebCamera sets it again.
			isNeedSetCamera = t.width<200 && t.height<200;
		}

		if (t != null) {
			transform.localRotation = Quaternion.AngleAxis (t.videoRotationAngle, Vector3.forward);
		}


	}


	void OnDisable ()
	{
		StopWebCamera ();
	}

	public void StopWebCamera() {
		if (t != null) {
			t.Stop();
		}
	}

	public void PauseWebCamera() {
		if (t != null && t.isPlaying) {
			t.Pause();
		}
	}

	public void StartWebCamera() {
		if (t != null) {
			t.Play();
			isNeedSetCamera = true;
		}
	}
}
