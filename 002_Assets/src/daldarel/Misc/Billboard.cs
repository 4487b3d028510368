/*
 * On each LateUpdate, turns the object to face along the camera's forward direction, using the
 * chosen camera axis as its up. When cam is unset it falls back to Camera.main, and it skips the
 * frame if there is none.
 */
using UnityEngine;

namespace daldarel
{
    // 公告板：每帧朝向相机，axis 指定相机的哪个轴作为自身的“上”
    public class Billboard : MonoBehaviour
    {
        public enum Axis
        {
            up,
            down,
            left,
            right,
            forward,
            back
        }

        public Axis axis = Axis.up;
        public Camera cam;

        public Vector3 GetAxis(Axis refAxis, Camera c)
        {
            var t = c.transform;
            switch (refAxis)
            {
                case Axis.down:
                    return -t.up;
                case Axis.left:
                    return -t.right;
                case Axis.right:
                    return t.right;
                case Axis.forward:
                    return t.forward;
                case Axis.back:
                    return -t.forward;
            }
            // Axis.up, and any value not listed above, uses the camera's up direction.
            return t.up;
        }

        void LateUpdate()
        {
            if (cam == null)
            {
                cam = Camera.main;
                if (cam == null)
                {
                    return;
                }
            }

            var ct = cam.transform;
            // Looking at position + forward makes the object parallel to the camera's view
            // direction rather than pointing it at the camera's position.
            transform.LookAt(transform.position + ct.forward, GetAxis(axis, cam));
        }
    }
}
