/*
 * Adjacency-list node used by Dijkstra. Neighbours and Costs are parallel lists that AddNeighbour
 * keeps the same length, never adding a second edge to the same node.
 */
using System.Collections.Generic;

namespace GraphCollection
{
    public class GraphNode<T>
    {
        public T Value;
        // Neighbours[i] 的边代价为 Costs[i]
        public readonly List<GraphNode<T>> Neighbours = new List<GraphNode<T>>(4);
        public readonly List<float> Costs = new List<float>(4);

        public GraphNode(T value)
        {
            Value = value;
        }

        public void AddNeighbour(GraphNode<T> node, float cost)
        {
            // IndexOf is a linear scan, so each insertion costs O(degree).
            int idx = Neighbours.IndexOf(node);
            if (idx >= 0)
            {
                // 重复的边保留较小的代价
                if (cost < Costs[idx])
                    Costs[idx] = cost;
                return;
            }
            Neighbours.Add(node);
            Costs.Add(cost);
        }
    }
}
