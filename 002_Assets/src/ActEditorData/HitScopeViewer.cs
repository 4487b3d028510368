/*
 * Holds hit scope type, position, radius and angle, and removes this component as soon as Awake
 * runs.
 */
using UnityEngine;

namespace ActEditorData
{
    public class HitScopeViewer : MonoBehaviour
    {
        public HitScopeType hitScopeType;
        public Vector3 pos;
        public float radius = 3f;
        public float angle = 60f;

        void Awake()
        {
            Destroy(this);
        }
    }
}
