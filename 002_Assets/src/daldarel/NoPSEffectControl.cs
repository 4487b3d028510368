/*
 * Gives a non-particle effect a lifetime clock: each DoUpdate adds smoothed frame time and returns
 * true until lifeTime is exceeded, and enabling restarts it.
 */
using UnityEngine;
namespace daldarel
{
    public class NoPSEffectControl : MonoBehaviour
    {
        public float lifeTime = 2;
        float curTime;

        void OnEnable()
        {
            Reset();
        }

        public void Reset()
        {
            curTime = 0;
        }

        public bool DoUpdate()
        {
            curTime += Time.smoothDeltaTime;
            return curTime <= lifeTime;
        }
    }
}
