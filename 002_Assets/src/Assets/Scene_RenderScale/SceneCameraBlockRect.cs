/*
 * Keeps positions inside a rectangle on the XZ plane that may be turned about the Y axis. Refresh
 * caches the yaw and the rectangle's corners in a frame rotated by minus that yaw. Clamp rotates a
 * point into that frame, clamps X and Z to the corners, rotates back and keeps the point's own Y.
 */
using UnityEngine;

namespace daldarel
{
    public class SceneCameraBlockRect : MonoBehaviour
    {
        [SerializeField]
        private Vector2 Size;

        private Quaternion Rotation;
        private Quaternion InvRotation;
        private Vector2 LeftBottom;
        private Vector2 RightTop;

        void Awake()
        {
            Refresh();
        }

        /// <summary>
        /// Call this again after the transform moves or turns, because Clamp reads only the cached
        /// values.
        /// </summary>
        public void Refresh()
        {
            float rotDegree = transform.rotation.eulerAngles.y;
            Rotation = Quaternion.Euler(0, -rotDegree, 0);
            InvRotation = Quaternion.Euler(0, rotDegree, 0);
            ToLocalRect(out LeftBottom, out RightTop);
        }

        public Vector3 Clamp(Vector3 position)
        {
            Vector3 pos = Rotation * new Vector3(position.x, 0, position.z); //to local
            
            if (pos.x < LeftBottom.x) pos.x = LeftBottom.x;
            else if (pos.x > RightTop.x) pos.x = RightTop.x;

            if (pos.z < LeftBottom.y) pos.z = LeftBottom.y;
            else if (pos.z > RightTop.y) pos.z = RightTop.y;

            pos = InvRotation * pos;  //to world

            return new Vector3(pos.x, position.y, pos.z);
        }

        public void ToLocalRect(out Vector2 leftbottom, out Vector2 righttop)
        {
            Transform t = transform;      
            Vector3 pos = Quaternion.Euler(0, -t.rotation.eulerAngles.y, 0) * t.position; //to local
            // Example: at the origin with no turn and Size (10, 4), the corners are (-5, -2) and
            // (5, 2), so Clamp((8, 3, 1)) gives (5, 3, 1).
            leftbottom = new Vector2(pos.x - Size.x / 2f, pos.z - Size.y / 2f);
            righttop = new Vector2(pos.x + Size.x / 2f, pos.z + Size.y / 2f);
        }
    }
}
