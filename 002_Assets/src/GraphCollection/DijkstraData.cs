// 地图寻路数据 (M1PathFinder.LoadAStarData(name) 加载)
// name 即资源路径: 一个 TextAsset, 由 ResMgr 同步加载 (ResMgr.LoadSync + ResMgr.GetTextAsset)
// 内容为 UTF-8 JSON:
// {
//   "points": [[x, z], [x, z], ...],   路点的世界 x/z 坐标, 下标即图节点下标
//   "links":  [[i, j], [i, j], ...]    双向连通的路点下标, 代价为两点的 xz 距离
// }
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;
using daldarel.res;
using daldarel.Service;

namespace GraphCollection
{
    /// <summary>
    /// Holds the loaded waypoints twice: optWayPaths and graph are filled in the same order, so
    /// index i in either list is point i of the JSON. dijkstra searches over graph.
    /// </summary>
    public class DijkstraData
    {
        /// <summary>
        /// This is the shape Newtonsoft maps the JSON onto. Absent fields stay null, and the checks
        /// below handle that.
        /// </summary>
        class PathDataJson
        {
            public float[][] points;
            public int[][] links;
        }

        public List<WayPoint> optWayPaths = new List<WayPoint>();
        public List<GraphNode<GraphPoint>> graph = new List<GraphNode<GraphPoint>>();
        public Dijkstra<GraphPoint> dijkstra = new Dijkstra<GraphPoint>();

        /// <summary>
        /// Rebuilds both lists from the named asset and returns false on any fatal failure. Both
        /// lists are cleared first, so a failed load leaves them empty. A bad link is only logged
        /// and skipped.
        /// </summary>
        public bool LoadFromData(string name)
        {
            optWayPaths.Clear();
            graph.Clear();
            if (string.IsNullOrEmpty(name))
            {
                Log.UnityWarning("[path finder:] empty path data name");
                return false;
            }

            // Loads synchronously only when the asset is not already loaded, then reads its bytes.
            if (!ResMgr.IsAssetLoaded(name))
                ResMgr.LoadSync(name);
            byte[] bytes = ResMgr.GetTextAsset(name);
            if (bytes == null)
            {
                Log.UnityWarning("[path finder:] path data not found: " + name);
                return false;
            }

            PathDataJson data;
            try
            {
                data = JsonConvert.DeserializeObject<PathDataJson>(Encoding.UTF8.GetString(bytes));
            }
            catch (JsonException e)
            {
                Log.UnityWarning("[path finder:] bad path data " + name + ": " + e.Message);
                return false;
            }
            if (data == null || data.points == null)
            {
                Log.UnityWarning("[path finder:] path data without points: " + name);
                return false;
            }

            for (int i = 0; i < data.points.Length; i++)
            {
                var p = data.points[i];
                // A point needs at least x and z, and any extra values are ignored. The lists are
                // cleared again here because earlier points were already added.
                if (p == null || p.Length < 2)
                {
                    Log.UnityWarning("[path finder:] bad point " + i + " in " + name);
                    optWayPaths.Clear();
                    graph.Clear();
                    return false;
                }
                var pos = new Vector2(p[0], p[1]);
                optWayPaths.Add(new WayPoint(pos));
                graph.Add(new GraphNode<GraphPoint>(new GraphPoint(pos)));
            }

            if (data.links != null)
            {
                for (int i = 0; i < data.links.Length; i++)
                {
                    var link = data.links[i];
                    // Rejects self-links and indices outside 0..graph.Count-1 so that graph[...]
                    // below cannot throw. For example, with 3 points the link [1, 3] is logged and
                    // skipped.
                    if (link == null || link.Length < 2 || link[0] == link[1]
                        || link[0] < 0 || link[0] >= graph.Count || link[1] < 0 || link[1] >= graph.Count)
                    {
                        Log.UnityWarning("[path finder:] bad link " + i + " in " + name);
                        continue;
                    }
                    var a = graph[link[0]];
                    var b = graph[link[1]];
                    // The cost is the planar distance: points (0,0) and (3,4) give 5. The edge is
                    // added in both directions, and AddNeighbour keeps the smaller cost if the
                    // pair repeats.
                    float cost = (a.Value.pos - b.Value.pos).magnitude;
                    a.AddNeighbour(b, cost);
                    b.AddNeighbour(a, cost);
                }
            }
            return true;
        }
    }
}
