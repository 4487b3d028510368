/*
 * Copies lightmap index and scale-offset from SyncGO's renderers to this object's renderers,
 * pairing them by their order in GetComponentsInChildren, when run from the context menu, also in
 * edit mode.
 */
using UnityEngine;

namespace daldarel.Misc
{
    // 将 SyncGO 光照信息同步过来，可能某些情况下不准备用 lightMapInfo.cs 脚本运行时做同步
    [ExecuteInEditMode]
    public class SyncLightMapInfo : MonoBehaviour
    {
        public static GameObject GlobalSyncGO;
        public GameObject SyncGO;

        void OnEnable() {
        }

        [UnityEngine.ContextMenu("执行同步")]
        public void DoSync() {
            if(null == SyncGO) return;

            if(SyncGO == this.gameObject) return;
            Renderer[] src = SyncGO.GetComponentsInChildren<Renderer>();
            Renderer[] dst = this.GetComponentsInChildren<Renderer>();

            for(int i = 0; i < src.Length; i++) {
                // Stops at the shorter list; extra renderers on either side are left as they are.
                if(dst.Length < (i+1)) break;
                Renderer rSrc = src[i];
                Renderer rDst = dst[i];
                rDst.lightmapIndex = rSrc.lightmapIndex;
                rDst.lightmapScaleOffset = rSrc.lightmapScaleOffset;
            }
        }
    }
}
