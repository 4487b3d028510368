/*
 * Finds a least-cost path over GraphNode edges using Dijkstra's algorithm with lazy deletion. A
 * node is pushed again whenever a cheaper cost reaches it, and stale heap entries are skipped when
 * popped because the node is already closed. The queue, distance, predecessor and closed
 * collections are fields that every call clears and reuses, so one instance must not run two
 * searches at once. Edge costs must be non-negative, and the search stops as soon as end is
 * popped.
 */
using System.Collections.Generic;

namespace GraphCollection
{
    public class Dijkstra<T>
    {
        struct OpenEntry
        {
            public GraphNode<T> node;
            public float cost;
        }

        /// <summary>
        /// Entries are ordered by the cost recorded when they were pushed, so the cheapest pending
        /// entry pops first.
        /// </summary>
        readonly HeapPriorityQueue<OpenEntry> open = new HeapPriorityQueue<OpenEntry>((a, b) => a.cost.CompareTo(b.cost), 32);
        readonly Dictionary<GraphNode<T>, float> dist = new Dictionary<GraphNode<T>, float>(64);
        readonly Dictionary<GraphNode<T>, GraphNode<T>> prev = new Dictionary<GraphNode<T>, GraphNode<T>>(64);
        readonly HashSet<GraphNode<T>> closed = new HashSet<GraphNode<T>>();

        // 返回从 start 到 end (含两端) 的最短路径; 不连通时返回空表
        public List<GraphNode<T>> FindShortestPathBetween(GraphNode<T> start, GraphNode<T> end)
        {
            var path = new List<GraphNode<T>>();
            if (start == null || end == null)
                return path;

            open.Clear();
            dist.Clear();
            prev.Clear();
            closed.Clear();

            dist[start] = 0f;
            open.Push(new OpenEntry { node = start, cost = 0f });
            bool found = false;
            while (open.Count > 0)
            {
                var cur = open.Pop();
                // 同一节点可能多次入队, 只处理代价最小的那次
                if (!closed.Add(cur.node))
                    continue;
                // This check runs after closing, so end is accepted only from its cheapest entry.
                // When start equals end, the result is a one-node path.
                if (cur.node == end)
                {
                    found = true;
                    break;
                }
                var neighbours = cur.node.Neighbours;
                var costs = cur.node.Costs;
                for (int i = 0; i < neighbours.Count; i++)
                {
                    var next = neighbours[i];
                    if (closed.Contains(next))
                        continue;
                    float cost = cur.cost + costs[i];
                    float old;
                    // An equal or cheaper known cost skips the push. For example, with dist 5 a
                    // new cost of 5 pushes nothing, while a new cost of 4 pushes a second entry
                    // for next.
                    if (dist.TryGetValue(next, out old) && old <= cost)
                        continue;
                    dist[next] = cost;
                    prev[next] = cur.node;
                    open.Push(new OpenEntry { node = next, cost = cost });
                }
            }

            if (!found)
                return path;

            // Walks predecessors back from end. start has no prev entry, which ends the loop, and
            // Reverse then puts start first.
            for (var n = end; n != null; )
            {
                path.Add(n);
                GraphNode<T> p;
                n = prev.TryGetValue(n, out p) ? p : null;
            }
            path.Reverse();
            return path;
        }
    }
}
