/*
 * Moves and animates a character from the WASD keys. Each frame the first held key, checked in the
 * order W, S, A, D, turns mTransform toward that axis, sets a speed of 8 and switches to the run
 * clip only if it is not already playing. With no key held the character idles. _move then applies
 * a fixed per-frame step, and OnClipEnd replays the current clip.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	public Animation mAnimation;
	private Vector3 speed ;
	public Transform mTransform;
	public CharacterController mCharacterController;
	private string curAnim;
	
	// Use this for initialization
	void Start ()
	{
		// The main camera must carry a CameraFollow component, which is given this transform.
		Camera.main.GetComponent<daldarel.CameraFollow>().InitWithPlayer(transform, false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// process movement input
		if (Input.GetKey (KeyCode.W)) {
			LookAtHoriz(mTransform, mTransform.position + new Vector3 (0, 0, -1));
			speed = new Vector3 (0, 0, -8);
			if (curAnim != "_run") {
				PlayAnim("_run");
			}
		} else if (Input.GetKey (KeyCode.S)) {
			LookAtHoriz(mTransform, mTransform.position + new Vector3 (0, 0, 1));
			speed = new Vector3 (0, 0, 8);	
			if (curAnim != "_run") {
				PlayAnim("_run");
			}
		} else if (Input.GetKey (KeyCode.A)) {
			LookAtHoriz(mTransform, mTransform.position + new Vector3 (1, 0, 0));
			speed = new Vector3 (-8, 0, 0);
			if (curAnim != "_run") {
				PlayAnim("_run");
			}
			
		} else if (Input.GetKey (KeyCode.D)) {
			LookAtHoriz(mTransform, mTransform.position + new Vector3 (-1, 0, 0));
			speed = new Vector3 (8, 0, 0);
			if (curAnim != "_run") {
				PlayAnim("_run");
			}
		} else {
			speed = Vector3.zero;
			if (curAnim != "_idle") {
				PlayAnim("_idle");
			}
		}
		 
		float move_x = 0;
		float move_y = 0;
		float move_z = 0;
		// The step is fixed per frame and not scaled by frame time: 8 * 17 / 1000 gives 0.136
		// units.
		move_x = (speed.x *  17) / 1000;
		move_z = (speed.z *  17) / 1000;
		_move (new Vector3 (move_x, move_y, move_z));
		
	}
	
	/// <summary>
	/// PlayNow starts the clip immediately. curAnim records it so Update does not restart a clip
	/// that is already playing.
	/// </summary>
	private void PlayAnim(string name) {
		mAnimation.PlayQueued(name, QueueMode.PlayNow);
		curAnim = name;
	}
	
	private void _move (Vector3 localOffset)
	{
		Vector3 worldOffst = mTransform.localToWorldMatrix.MultiplyVector (localOffset);
		
		// With a CharacterController, x is negated and a constant -0.1 is added downward. The
		// world-space offset is used only when there is no controller.
		if (mCharacterController == null) {
			mTransform.position += worldOffst;
		} else {
			mCharacterController.Move(new Vector3(-localOffset.x, -0.1f, localOffset.z));
		}
	}
	
	public void OnClipEnd() {
		PlayAnim(curAnim);
	}
	
	public void LookAtHoriz(Transform tran, Vector3 target)
    {
        // 朝向目标，忽略Y坐标
        target.y = tran.position.y;
        tran.LookAt(target);
    }
}
