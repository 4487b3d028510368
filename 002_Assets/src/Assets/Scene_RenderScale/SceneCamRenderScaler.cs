/*
 * Holds the scene camera's render target in a static instance set in Awake, after which the
 * component disables itself.
 */
using UnityEngine;

namespace daldarel
{
    public class SceneCamRenderScaler : MonoBehaviour {

        public static SceneCamRenderScaler Instance;
        public RenderTexture sceneCameTarget;

    	void Awake () {
            Instance = this;
            enabled = false;
        }
    }
}
