/*
 * Shows or hides its GameObject from the global picture quality, active only at or above
 * hideQualityLevel (default 2). Subscribing in Awake rather than OnEnable keeps it listening while
 * inactive, so it can reappear; OnDestroy unsubscribes.
 */
using UnityEngine;

namespace daldarel
{
    public class SceneQualityCtrl : MonoBehaviour
    {
        public int hideQualityLevel = 2;
        int curQualityLevel = -1;

        void Awake()
        {
            DaldarelGlobal.picQualityEvent += OnQualityChange;
            OnQualityChange();
        }

        void OnDestroy()
        {
            DaldarelGlobal.picQualityEvent -= OnQualityChange;
        }

        void OnQualityChange()
        {
            var qualityLevel = DaldarelGlobal.GetPictureQuality();
            // A repeated event with the same level returns early, as does a new level that leaves
            // visibility unchanged.
            if (qualityLevel == curQualityLevel)
            {
                return;
            }

            curQualityLevel = qualityLevel;
            var show = qualityLevel >= hideQualityLevel;
            if (show == gameObject.activeSelf)
            {
                return;
            }

            gameObject.SetActive(show);
        }
    }
}
