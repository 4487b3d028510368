/*
 * Adds this GameObject's camera to the shared CameraShake list on Awake and removes it on destroy,
 * doing nothing when either is missing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace daldarel
{
    public class CameraShakePlugin : MonoBehaviour
    {
        private void Awake()
        {
            Camera cam = gameObject.GetComponent<Camera>();
            if (cam && CameraShake.instance)
            {
                CameraShake.instance.cameras.Add(cam);
            }
        }

        private void OnDestroy()
        {
            if (gameObject && CameraShake.instance)
            {
                List<Camera> cams = CameraShake.instance.cameras;
                foreach (Camera _cam in cams)
                {
                    if (_cam.gameObject == gameObject)
                    {
                        cams.Remove(_cam);
                        // Leaving the loop right after Remove stops enumeration of a list that was
                        // just changed, which would otherwise throw.
                        break;
                    }
                }
            }
        }
    }
}
