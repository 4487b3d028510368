using UnityEngine;

namespace GraphCollection
{
    // 路点: pos.x = 世界 x, pos.y = 世界 z (高度由寻路时的起点决定)
    public class WayPoint
    {
        public Vector2 pos;

        public WayPoint(Vector2 pos)
        {
            this.pos = pos;
        }
    }
}
