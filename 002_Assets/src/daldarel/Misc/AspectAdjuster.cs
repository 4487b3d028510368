/*
 * On enable, also in edit mode, picks which side of the reference resolution the CanvasScaler on
 * this object matches: width (0) when the reference is wider than the screen, otherwise height
 * (1).
 */
using UnityEngine;
using UnityEngine.UI;

namespace daldarel
{
    [ExecuteInEditMode]
    public class AspectAdjuster : MonoBehaviour
    {
        void OnEnable()
        {
            var scaler = GetComponent<CanvasScaler>();
            var baseAspect = scaler.referenceResolution.x / scaler.referenceResolution.y;
            var screenAspect = (float)Screen.width / (float)Screen.height;
            // Example: a 1920x1080 reference gives 1.78 and a 4:3 screen gives 1.33, so width is
            // matched.
            if (baseAspect > screenAspect)
            {
                scaler.matchWidthOrHeight = 0;
            }
            else
            {
                scaler.matchWidthOrHeight = 1;
            }
        }
    }
}
