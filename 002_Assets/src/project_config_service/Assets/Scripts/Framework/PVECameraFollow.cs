/*
 * Keeps the attached camera trailing the scene object named PlayerQ at a fixed downward slant and
 * distance. Start snaps the camera into place, and Update recomputes the target each frame and
 * eases toward it with SmoothDamp. The offset comes from the camera's own yaw, which is kept while
 * pitch is forced to DefaultSlantAngle and roll to zero.
 */
using UnityEngine;

[RequireComponent (typeof (Camera))]
public class PVECameraFollow : MonoBehaviour {
	public int		DefaultSlantAngle	=	45;
	public float	DefaultDistance		=	20.0f;
	public Vector3  DefaultVOPOffset	=   Vector3.zero;
	public float	DefaultFarClipPlane	=	110.0f;
	public Vector3  initOffset          =   new Vector3(-19.8f, 27.0f, 18.7f);
	public float cameraPreview = 0;
	
	public float cameraSmoothTime = 0.01f;
	private Vector3 velocity = Vector3.zero;
	private Vector3 cameraTargetPos;
	private Transform playerTransform;
	private Transform mainCameraTransform;
	
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
		playerTransform = GameObject.Find("PlayerQ").transform;
		
		mainCameraTransform = gameObject.transform;
		initOffset = GetOffset();
		float playerY = mainCameraTransform.localRotation.eulerAngles.y;
		mainCameraTransform.localRotation = Quaternion.Euler(DefaultSlantAngle, playerY, 0.0f);
		mainCameraTransform.localPosition = playerTransform.localPosition + initOffset;
		// The far clip plane is limited to 100..200, so the default of 110 is kept.
		DefaultFarClipPlane = Mathf.Clamp(DefaultFarClipPlane, 100, 200);
		GetComponent<Camera>().farClipPlane = DefaultFarClipPlane;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 playerPosition = playerTransform.localPosition;
		initOffset = GetOffset();
		float playerY = mainCameraTransform.localRotation.eulerAngles.y;
		mainCameraTransform.localRotation = Quaternion.Euler(DefaultSlantAngle, playerY, 0.0f);
		// The target is the player position, plus cameraPreview units along the player's facing,
		// plus the slant offset and DefaultVOPOffset rotated by the camera yaw.
		cameraTargetPos = playerPosition + playerTransform.forward * cameraPreview + initOffset + GetVOPOffset();	
		
		mainCameraTransform.localPosition = Vector3.SmoothDamp(mainCameraTransform.localPosition, cameraTargetPos, ref velocity,cameraSmoothTime);
	}
	
	public Vector3 GetOffset()
	{
		float playerY = transform.localRotation.eulerAngles.y;
		// Rotates a forward vector of length DefaultDistance. With slant 45, distance 20 and yaw
		// 180 this gives about (0, 14.1, 14.1), above and behind a camera facing minus z.
		return Quaternion.Euler(-DefaultSlantAngle, playerY - 180, 0.0f) * new Vector3(0.0f, 0.0f, DefaultDistance);
	}
	
	private Vector3 GetVOPOffset()
	{
		float playerY = transform.localRotation.eulerAngles.y;
		return Quaternion.Euler(0, playerY-180, 0.0f) * DefaultVOPOffset;
	}
}
