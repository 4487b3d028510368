using UnityEngine;

namespace GraphCollection
{
    // 图节点上的点: pos.x = 世界 x, pos.y = 世界 z
    public class GraphPoint
    {
        public Vector2 pos;

        public GraphPoint(Vector2 pos)
        {
            this.pos = pos;
        }
    }
}
