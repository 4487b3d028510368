/*
 * Forwards the OnClipEnd message to mController, which replays its current clip.
 */
using UnityEngine;

public class ActEventInterface : MonoBehaviour {
	public PlayerController mController;
	
	private void OnClipEnd() {
		mController.OnClipEnd();
	}
}
