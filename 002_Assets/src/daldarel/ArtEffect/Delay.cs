/*
 * Hides its GameObject on Start, then Invoke reactivates it after delayTime seconds.
 */
using UnityEngine;

namespace daldarel.ArtEffect
{
    public class Delay : MonoBehaviour
    {
        public float delayTime = 1f;
    
        // Use this for initialization
        void Start ()
        {
            gameObject.SetActive(false);
            // The method is named as a string, so renaming it silently breaks the call.
            Invoke("DelayFunc",delayTime);
        }

        private void DelayFunc()
        {
            gameObject.SetActive(true);
        }
    }
}
