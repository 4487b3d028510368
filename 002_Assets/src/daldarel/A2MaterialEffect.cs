/*
 * Base for material effects: subclasses write MaterialPropertyBlock values in SetProperty, while
 * Show and Stop hand the effect to emgr.
 */
using UnityEngine;

namespace daldarel {
    public class A2MaterialEffect : MonoBehaviour
    {
        protected A2MaterialEffectMgr emgr;

        public virtual void SetProperty(MaterialPropertyBlock start, MaterialPropertyBlock block) {
            
        }
        public virtual void Show() {
            emgr.StartEffect(this);
        }
        public virtual void Stop()
        {
            emgr.StopEffect(this);
        }
    }
}
