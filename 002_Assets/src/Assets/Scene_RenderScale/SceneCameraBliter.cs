/*
 * Draws the shared scene render target to the screen with point filtering, in place of what this
 * camera rendered. It starts inactive until something else activates it.
 */
using UnityEngine;

namespace daldarel
{
    public class SceneCameraBliter : MonoBehaviour
    {
        void Awake()
        {
            gameObject.SetActive(false);
        }
        void OnRenderImage(RenderTexture src, RenderTexture dest)
        {
            SceneCamRenderScaler.Instance.sceneCameTarget.filterMode = FilterMode.Point;
            Graphics.Blit(SceneCamRenderScaler.Instance.sceneCameTarget, dest);
        }
    }
}
