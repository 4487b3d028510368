using UnityEngine;

namespace UIEditor
{
    /// <summary>
    /// Only exposes a curve for editing in the inspector. Start and Update do nothing.
    /// </summary>
    public class UIAnimationCurve : MonoBehaviour
    {
        public AnimationCurve curve;
        // Start is called before the first frame update
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

    }
}
