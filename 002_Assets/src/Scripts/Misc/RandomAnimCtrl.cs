/*
 * Loops one named clip at a random speed between 0.9 and 1.1. After each pass past the clip length
 * it stops the clip for a random pause between minRandomStopTime and maxRandomStopTime, then
 * replays it at a new speed.
 */
using UnityEngine;

namespace daldarel.Misc
{
    public class RandomAnimCtrl : MonoBehaviour
    {
        Animation animCmp;
        public string animName = string.Empty;
        AnimationState curState = null;
        float animLen;

        public float minRandomStopTime = 2.0f;
        public float maxRandomStopTime = 5.0f;
        float curRandomStopTime = 0;
        // Use this for initialization
        void Awake()
        {
            // Disables itself when the component or the clip name is missing, so Update can use
            // curState freely.
            animCmp = (Animation)GetComponent(typeof(Animation));
            if (animCmp == null || string.IsNullOrEmpty(animName))
            {
                this.enabled = false;
                return;
            }

            animCmp.Stop();
            curState = animCmp[animName];
            curState.wrapMode = WrapMode.Loop;
            animLen = curState.length;
            animCmp.wrapMode = WrapMode.Loop;
            // A first pause of 0–2 seconds lets copies of this object start out of step.
            curRandomStopTime = Random.Range(0.0f, 2.0f);

            curState.speed = UnityEngine.Random.Range(0.9f, 1.1f);
        }

        // Update is called once per frame
        void Update()
        {
            // Example: with min 2 and max 5, a draw of 0.5 gives a 3.5-second pause.
            if (curState.enabled && (animLen - curState.time) < 0.0f)
            {
                float gap = maxRandomStopTime - minRandomStopTime;
                curRandomStopTime = minRandomStopTime + gap * Random.Range(0.0f, 1.0f);
                animCmp.Stop();
            }
            if (curRandomStopTime > 0)
            {
                curRandomStopTime -= Time.deltaTime;
                // The clip restarts only on the frame the countdown drops below zero.
                if (curRandomStopTime < 0)
                {
                    animCmp.Play(animName);
                    curState.speed = UnityEngine.Random.Range(0.9f, 1.1f);
                }
            }
        }
    }
}
