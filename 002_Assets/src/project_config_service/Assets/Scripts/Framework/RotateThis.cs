using UnityEngine;

public class RotateThis : MonoBehaviour {
	Vector3 rotationVec ;
	public float rotationSpeedX = 90;
	public float rotationSpeedY = 0;
	public float rotationSpeedZ = 0;

	
	// Use this for initialization
	void Start () {
		// Speeds, in degrees per second, are read once here, so later Inspector changes have no
		// effect.
		rotationVec = new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ);
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.Rotate(rotationVec * Time.deltaTime);
	}
}
