using UnityEngine;
using System.Collections;

namespace daldarel.ArtEffect
{
    //延时删除
    public class DelayedDestroyController : MonoBehaviour
    {
        public float destroyDelay = 2.50f;

        void Start()
        {
            // The coroutine stops if this object is deactivated first, and then no destroy
            // happens.
            StartCoroutine(DelayedDestroy());
        }

        protected IEnumerator DelayedDestroy()
        {
            yield return new WaitForSeconds(destroyDelay);
            Destroy(gameObject);        // it is safe to destroy the instantiated game object
        }

    }
}
