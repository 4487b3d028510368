/*
 * Debug helper: once output is set, it logs whether the Animation plays and the time, weight and
 * speed of clipName's state. It then clears output, so each toggle logs once.
 */
using UnityEngine;

public class PrintAnimState : MonoBehaviour {

    public bool output;
    public string clipName;
	
	// Update is called once per frame
	void Update () {
		if(output)
        {
         Animation anim = GetComponent<Animation>();
         Debug.Log(string.Format("isPlaying:{0}", anim.isPlaying));
         AnimationState state = anim[clipName];
         // False when no state exists under clipName.
         if(state)
         {
             Debug.Log((string.Format("anim_state:{0}, enabled:{1}, time:{2}, weight:{3},speed:{4}",
                 state.name,
                 state.enabled, 
                 state.time,
                 state.weight,
                 state.speed)));
         }

         output = false;
        }
    }
}
