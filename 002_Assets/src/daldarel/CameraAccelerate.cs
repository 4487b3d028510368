/*
 * Tilts the camera with device acceleration and raises shakeEvent on sudden changes. For the first
 * second LateUpdate only accumulates time. Then Initialize stores the current acceleration and
 * rotation as a baseline, and every later frame eases the rotation toward that baseline, offset by
 * how far the acceleration has moved from it.
 */
using UnityEngine;

namespace daldarel
{
    public class CameraAccelerate : MonoBehaviour
    {
        public float xEuler = 5f;

        public float yEuler = 5f;

        public float shakeThreshold = 0.7f;

        public float shakeInterval = 2f;

        float elapse = 0;
        float delay = 1;

        Vector3 initAcceleration;

        Vector3 preAcceleration;

        Vector3 initEuler;

        Vector3 euler;

        float lastShake;

        public event OnAccelerateShake shakeEvent;

        void Awake()
        {
            elapse = 0;
        }

        void Initialize()
        {
            initAcceleration = preAcceleration = Input.acceleration;
            initEuler = transform.eulerAngles;
            euler.z = initEuler.z;
            lastShake = 0;
        }

        void LateUpdate()
        {
            if(elapse > delay)
            {
                var acce = Input.acceleration;
                // Acceleration along y drives pitch and along x drives yaw; example: a rise of 0.2
                // in y with yEuler 5 gives a pitch 1 degree below the starting angle.
                var y = -(acce.y - initAcceleration.y) * yEuler;
                var x = -(acce.x - initAcceleration.x) * xEuler;

                euler.x = initEuler.x + y;
                euler.y = initEuler.y + x;

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 5);
                if(shakeEvent != null)
                {
                    // Compares the summed components with last frame's. A frame under the
                    // threshold resets lastShake to 0, and with lastShake at 0 the interval check
                    // passes once Time.time exceeds shakeInterval.
                    if(Mathf.Abs(preAcceleration.x + preAcceleration.y + preAcceleration.z - acce.x - acce.y - acce.z) > shakeThreshold)
                    {
                        if (Time.time - lastShake > shakeInterval)
                        {
                            shakeEvent();
                        }
                        if(lastShake == 0)
                        {
                            lastShake = Time.time;
                        }
                    }
                    else
                    {
                        lastShake = 0;
                    }
                }
                preAcceleration = acce;
            }
            else
            {
                elapse += Time.deltaTime;
                if(elapse > delay)
                {
                    Initialize();
                }
            }
        }

        public delegate void OnAccelerateShake();
    }
}
