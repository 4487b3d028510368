/*
 * Holds an instance ID, initially this object's own, which CollectClk overwrites on each click.
 */
using UnityEngine;

namespace daldarel.ui
{
    public class AggregateClk : MonoBehaviour
    {
        public int inst_id;

        private void Start()
        {
            inst_id = gameObject.GetInstanceID();
        }
    }
}
