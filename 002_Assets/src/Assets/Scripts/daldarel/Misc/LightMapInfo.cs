/*
 * Applies the stored lightmap index and scale-offset to every renderer under this object once at
 * Start, then removes itself so it never runs again.
 */
using UnityEngine;

namespace daldarel.Misc
{
    public class LightMapInfo : MonoBehaviour
    {
        public int lightMapIndex = 0;
        public Vector4 lightMapOffset = Vector4.zero;
        void Start() {
            Renderer[] renderers = base.GetComponentsInChildren<Renderer>();
            foreach(var r in renderers) {
                r.lightmapIndex = lightMapIndex;
                r.lightmapScaleOffset = lightMapOffset;
            }
            UnityEngine.Object.Destroy(this);
        }
    }
}
