/*
 * Clears leftover trails on an active object and its active children: every TrailRenderer, and
 * each ParticleSystem whose trails module is on, which Clear wipes along with its particles.
 */
using UnityEngine;

namespace daldarel
{
    class EffectUtil
    {

        public static void ClearTrailRenderer(GameObject go_)
        {
            if (!go_.activeSelf)
                return;
            TrailRenderer[] trailRenderers = go_.GetComponentsInChildren<TrailRenderer>();
            if (trailRenderers != null && trailRenderers.Length > 0)
            {
                foreach (TrailRenderer trailRenderer in trailRenderers)
                {
                    trailRenderer.Clear();
                }
            }

            ParticleSystem[] psSystem = go_.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem p in psSystem)
            {
                // Particle systems without trails are left alone, so their particles keep going.
                if (p.trails.enabled)
                {
                    p.Clear();
                }
            }
        }
    }
}
