/*
 * Rotates this object each frame to follow the device gyroscope, flipping the x and y Euler angles
 * and tilting 90 degrees about local x. It does nothing on devices without a gyroscope.
 */
using UnityEngine;

public class ARCameraGyro : MonoBehaviour {
	
	private bool gyinfo;
	private Gyroscope go;
	
	void Start () {
		//摄像机陀螺仪
		gyinfo = SystemInfo.supportsGyroscope;
		go = Input.gyro;
		go.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		//控制摄像机角度
		if (gyinfo) {
			Vector3 rotate = go.attitude.eulerAngles;
			rotate = new Vector3(-rotate.x,-rotate.y,rotate.z);
			transform.eulerAngles = rotate;
			transform.Rotate(Vector3.right * 90,Space.Self);
		}
	}
}
