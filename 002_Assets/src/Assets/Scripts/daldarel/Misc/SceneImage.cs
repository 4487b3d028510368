/*
 * Renders this object's camera into a render texture, taking a temporary one of width by height
 * with a 24-bit depth buffer when none is assigned, and shows it on a UI Image through ApplyImg.
 */
using UnityEngine;
using UnityEngine.UI;

namespace daldarel.Misc
{
    public class SceneImage : MonoBehaviour
    {
        public int width;
        public int height;
        public RenderTexture target;

        void Start()
        {
            Camera cam = GetComponent<Camera>();
            if (target == null)
            {
                target = RenderTexture.GetTemporary(width, height, 24);
            }
            target.DiscardContents();
            cam.targetTexture = target;
        }

        void OnDestroy()
        {
            if (target != null)
            {
                RenderTexture.ReleaseTemporary(target);
                target = null;
            }
        }

        public void ApplyImg(GameObject go)
        {
            Image img = go.GetComponent<Image>();
            img.sprite = null;
            // Copies the material so that setting _MainTex does not alter the shared one.
            img.material = new Material(img.material);
            img.material.SetTexture("_MainTex", target);
        }
    }
}
