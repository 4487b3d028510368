/*
 * Plans routes on a map by joining a Dijkstra search over a waypoint graph with Unity NavMesh path
 * queries. Waypoint data is cached per map name in a static dictionary, and ActivePathData copies
 * one entry's waypoints, graph and solver into static fields that every search reads. FindPath
 * activates the requested map if needed and then either asks the NavMesh directly (short trips, no
 * distinct start and end waypoints, tiny graph routes) or builds a three-part route. The three
 * parts are a NavMesh leg to an entry point on the densified graph route, the graph segment
 * itself, and a NavMesh leg from an exit point to the target. The parts stay in ToStart, MainPath
 * and ToEnd until GetPathData joins them, and the status it returns says whether they are valid.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using GraphCollection;
using daldarel.Service;

namespace  daldarel.Misc {
    public class M1PathFinder
    {
        /// <summary>
        /// Cache of loaded waypoint data keyed by map name; entries stay until RemovePathData or
        /// Clear drops them.
        /// </summary>
        static Dictionary<string, DijkstraData> DijkstraPathData = new Dictionary<string, DijkstraData>(16);

        /// <summary>
        /// These three mirror the active cache entry and stay null until ActivePathData succeeds;
        /// with no waypoints the nearest-point searches return -1, so searches fall back to the
        /// NavMesh.
        /// </summary>
        static List<WayPoint> optWayPaths = null;
        static List<GraphNode<GraphPoint>> graph = null;
        static Dijkstra<GraphPoint> dijkstra = null;
        // curMapName may be same as AStarPathData name
        static string curMapName;
        /// <summary>
        /// GetPathData returns these values as ints: 0 None, 1 Done, 2 Error.
        /// </summary>
        private enum SearchStatus
        {
            None = 0,
            Done = 1,
            Error = 2,
        }

        private enum SearchType
        {
            Detail = 1,
            Main = 2,
        }

        /// <summary>
        /// Starts as Done, so GetPathData before any search returns 1 with an empty list.
        /// </summary>
        private SearchStatus status = SearchStatus.Done;

        private Vector3 startPos = Vector3.zero;
        private Vector3 targetPos = Vector3.zero;

        /// <summary>
        /// Scratch fields written by the entry and exit point searches while they scan the path.
        /// </summary>
        private Vector3 mainPathStart = Vector3.zero;
        private Vector3 mainPathEnd = Vector3.zero;

        /// <summary>
        /// Scratch vector reused by NavCalcGround to build the high raycast origin.
        /// </summary>
        private Vector3 tmp_p;

        /// <summary>
        /// The three legs of the last result, cleared at the start of each search and joined in
        /// this order by GetPathData.
        /// </summary>
        List<Vector3> ToStart = new List<Vector3>(8);
        List<Vector3> MainPath = new List<Vector3>(16);
        List<Vector3> ToEnd = new List<Vector3>(8);

        /// <summary>
        /// Bit 8 mask used for the downward ground raycasts; the layer-21 mask below is used for
        /// line-of-sight tests between raised points.
        /// </summary>
        static int __layer_Land = 1 << 8;
        static LayerMask STATIC_BLOCK_LAYER = (1 << 21);

        /// <summary>
        /// Returned by reference from GetPathData, so a caller's list is overwritten by the next
        /// GetPathData call.
        /// </summary>
        List<Vector3> PathPoint = new List<Vector3>(32);

        /// <summary>
        /// Graph routes of at most three nodes shorter than this are dropped in favour of a direct
        /// NavMesh query.
        /// </summary>
        private const int MIN_MAIN_PATH_DIST = 30;
        /// <summary>
        /// Compared with the plain 3D distance in M1FindPath; below 60 units the NavMesh is queried
        /// directly.
        /// </summary>
        private const int SQR_DIRECT_TEST_DIST = 60; //两点之间直接 FindPath 的距离
        private const int MIN_DIST = 15;
        /// <summary>
        /// Spacing, in world units, of the points PathInterPolation inserts along long graph
        /// segments.
        /// </summary>
        private const float PATH_INTERPOLATION_FACTOR = 5.0f; //路径插值的长度因子

       
        /// <summary>
        /// Shared instance; its result lists are reused by every search made through it.
        /// </summary>
        public static M1PathFinder Instance = new M1PathFinder();
        bool inited = false;

        /// <summary>
        /// Loads a map's data once and caches it without activating it; a repeat call with the same
        /// name only logs a warning and keeps the existing data.
        /// </summary>
        public static void LoadAStarData(string name)
        {
            DijkstraData aStarData = null;
            if (!DijkstraPathData.TryGetValue(name, out aStarData))
            {
                aStarData = new DijkstraData();
                DijkstraPathData[name] = aStarData;
                aStarData.LoadFromData(name);
            }
            else
            {
                Log.UnityWarning("aready loaded map data");
            }
        }

        //保留这个接口用于兼容下以前的数据
        public static void LoadAStarDataAndActive(string name)
        {
            // Load must come first, because ActivePathData only finds names already in the cache.
            LoadAStarData(name);
            ActivePathData(name);
        }

        /// <summary>
        /// For an unknown name this only logs a warning, leaving the previous active data and
        /// curMapName unchanged.
        /// </summary>
        public static void ActivePathData(string name)
        {
            DijkstraData data = null;
            if (DijkstraPathData.TryGetValue(name, out data))
            {
                curMapName = name;
                optWayPaths = data.optWayPaths;
                graph = data.graph;
                dijkstra = data.dijkstra;
            }
            else
            {
                Log.UnityWarning("active invalid map data :" + name);
            }
        }

        /// <summary>
        /// Drops only the cache entry; the active static fields and curMapName are left as they
        /// are, so searches on that map keep using the data already copied out.
        /// </summary>
        public static void RemovePathData(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            if (DijkstraPathData.ContainsKey(name))
            {
                var dijkstraData = DijkstraPathData[name];
                DijkstraPathData.Remove(name);
            }
        }

        /// <summary>
        /// Empties only the cache; the currently active data stays in the static fields.
        /// </summary>
        public static void Clear() {
            DijkstraPathData.Clear();
        }

        public void Init()
        { 
            if (inited)
            {
                Log.UnityWarning("[path finder:] aready inited");
                return;
            }
        }

        /// <summary>
        /// After this, GetPathData returns 0 and an empty list until the next search sets a status.
        /// </summary>
        public void Reset() {
            this.status = SearchStatus.None;
        }

        /// <summary>
        /// Clears the shared PathPoint list and refills it from the three legs only when status is
        /// Done; for example after a failed search it returns 2 and an empty list.
        /// </summary>
        public int GetPathData(out List<Vector3> data) {
            data = this.PathPoint;
            PathPoint.Clear();
            if (this.status == SearchStatus.Done)
            {
                PathPoint.AddRange(ToStart);
                PathPoint.AddRange(MainPath);
                PathPoint.AddRange(ToEnd);
            } 
            return (int)this.status;
        }

        /// <summary>
        /// Squared horizontal distance with no square root: a difference of (3, any, 4) gives 25.
        /// </summary>
        static float XZDist(Vector3 from,Vector3 to) {
            Vector3 diff = from - to;
            return diff.x * diff.x + diff.z * diff.z;
        }

        /// <summary>
        /// string.Equals tolerates a null curMapName, so the first call always activates the
        /// requested map.
        /// </summary>
        public bool FindPath(string mapName, float sx, float sz, float tx, float tz)  {
            if (!string.Equals(curMapName, mapName))
            {
                Debug.Log("re_active path data:" + mapName);
                ActivePathData(mapName);
            }
            // Both ends share y = 200, so the distance test in M1FindPath is purely horizontal;
            // real ground height comes later from NavCalcGround.
            Vector3 from = new Vector3(sx, 200, sz);
            Vector3 to = new Vector3(tx, 200, tz);
            return M1FindPath(from, to);
        }

        /// <summary>
        /// On success the whole NavMesh route is stored in ToEnd and the other two legs are
        /// emptied, so GetPathData still returns it in one piece.
        /// </summary>
        private bool NavFindPath(Vector3 from, Vector3 to)
        {
            var pathPoints = NavCalcPath(from, to);

            if (pathPoints != null)
            {
                status = SearchStatus.Done;
                MainPath.Clear();
                ToStart.Clear();
                ToEnd.Clear();

                ToEnd.AddRange(pathPoints);
                
                return true;
            }
            status = SearchStatus.Error;
            Debug.Log("NavFindPath faile");
            return false;
        }

        private Vector3[] NavGetPath(Vector3 from, Vector3 to)
        {
            return NavCalcPath(from, to);
        }

        /// <summary>
        /// Casts a ray straight down from height 1000 above the point against the bit-8 layer; on a
        /// hit it returns the hit point, otherwise the input unchanged.
        /// </summary>
        private Vector3 NavCalcGround(Vector3 p_)
        {
            tmp_p.Set(p_.x, 1000, p_.z);

            var areaID = UnityEngine.AI.NavMesh.GetAreaFromName("Walkable");
            RaycastHit tmpRay;
            if (Physics.Raycast(tmp_p,
            Vector3.down, out tmpRay, float.MaxValue, __layer_Land))
            {
                p_ = tmpRay.point;
            }
            return p_;
        }

        /// <summary>
        /// Reused path object for NavMesh.CalculatePath; m_mask_walkable has only area bit 0 set,
        /// and m_navSearchDis is the radius used when snapping points onto the NavMesh.
        /// </summary>
        private NavMeshPath m_navPath = new NavMeshPath();
        private int m_mask_walkable = 1;
        private float m_navSearchDis = 2.0f;

        /// <summary>
        /// Grounds both points, snaps each onto the NavMesh when a NavMesh point lies within 2
        /// units (otherwise keeps the grounded point), and returns the path corners, or null when
        /// no path or no corners come back.
        /// </summary>
        private Vector3[] NavCalcPath(Vector3 from_, Vector3 to_)
        {
            var from = NavCalcGround(from_);
            var to = NavCalcGround(to_);
            NavMeshHit hit;
            if (NavMesh.SamplePosition(from, out hit, m_navSearchDis, m_mask_walkable))
            {
                from = hit.position;
            }

            if (NavMesh.SamplePosition(to, out hit, m_navSearchDis, m_mask_walkable))
            {
                to = hit.position;
            }


            // Rejects NaN coordinates before querying and logs both the adjusted and the original
            // points.
            if (float.IsNaN(to.x) || float.IsNaN(to.z) || float.IsNaN(from.x) || float.IsNaN(from.z))
            {
                Debug.Log(string.Format("NavCalcPath 失败: from : ({0},{1},{2}) to : ({3},{4},{5} \n from_ : ({6},{7},{8}) to_ : ({9},{10},{11})", from.x, from.y, from.z, to.x, to.y, to.z, from_.x, from_.y, from_.z, to_.x, to_.y, to_.z));
                return null;
            }
            var succ = NavMesh.CalculatePath(from, to, m_mask_walkable, m_navPath);
            if (succ && m_navPath.corners.Length > 0)
            {
                return m_navPath.corners;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sums segment lengths; a null path costs float.MaxValue so it loses every comparison, and
        /// a single corner costs 0.
        /// </summary>
        private float NavCalcPathLength(Vector3[] path)
        {
            if (path == null) return float.MaxValue; // 没有NavMesh路径
            float cost = 0f;
            for (var i = 0; i < path.Length - 1; ++i)
            {
                var dif = path[i + 1] - path[i];
                cost += dif.magnitude;
            }

            return cost;
        }

        /// <summary>
        /// 寻路
        /// </summary>
        /// <returns>The find path.</returns>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        private bool M1FindPath(Vector3 from, Vector3 to)
        {
            // The legs are cleared first, so any failing exit below leaves no stale points from an
            // earlier search.
            MainPath.Clear();
            ToStart.Clear();
            ToEnd.Clear();

            var t = to - from;
            if (t.magnitude < SQR_DIRECT_TEST_DIST) { //两点距离小于60直接线性查找
                return NavFindPath(from, to);   
            }

            int startIdx = GetNearestStartPointIdx(from);
            int endIdx = GetNearestEndPointIdx(to);
            
            // Falls back to a direct query when start and end map to the same waypoint or when no
            // waypoints are loaded.
            if (startIdx == endIdx || startIdx == -1 || endIdx == -1)
            {
                return NavFindPath(from, to);
            }

            // graph and optWayPaths are indexed in parallel: the same index picks a graph node and
            // its waypoint.
            var result = dijkstra.FindShortestPathBetween(graph[startIdx], graph[endIdx]);
            // Example: three nodes with legs of 12 and 10 give 22, under 30, so the graph route is
            // discarded for a direct NavMesh path.
            if(result.Count <= 3) {
                float distance = 0f;
                for(int i = 0; i < result.Count - 1; ++i) {
                    distance += (result[i].Value.pos - result[i+1].Value.pos).magnitude;
                }
                if(distance < MIN_MAIN_PATH_DIST)
                    return NavFindPath(from, to);
            }

            // Waypoint positions are 2D, with pos.y holding world z; these two points are used
            // only in the error log below.
            Vector3 startPointPos = new Vector3((optWayPaths[startIdx].pos.x), from.y,(optWayPaths[startIdx].pos.y));
            Vector3 endPointPos = new Vector3((optWayPaths[endIdx].pos.x), from.y, (optWayPaths[endIdx].pos.y));

            //根据采样量来插值算法路径
            List<Vector3> path = new List<Vector3>();
            // Lifts each graph node to the start height, keeping the same x/z mapping.
            for (int i = 0; i < result.Count; i++) {
                Vector3 point = new Vector3(result[i].Value.pos.x, from.y, result[i].Value.pos.y);
                path.Add(point);
            }

            //根据缩放因子插值算法路径
            List<bool> pathMark = new List<bool>();
            // pathMark is true for original graph nodes and false for the inserted points.
            path = PathInterPolation(path, PATH_INTERPOLATION_FACTOR, out pathMark);

            //获取路径切入点和路径切出点的Index
            int inPointStartIdx = GetDijkstraPathInPointIdx(from, path);
            int outPointEndIdx = GetDijkstraPathOutPointIdx(to, path, inPointStartIdx);
            Vector3 startPoint = path[inPointStartIdx];
            Vector3 endPoint = path[outPointEndIdx];
            //Check point
            var toStart_point = NavGetPath(from, startPoint);
            var toEnd_point = NavGetPath(endPoint, to);
            if (toStart_point == null || toEnd_point == null)
            {
                Debug.Log(string.Format("NavFindPath error startIdx: {0} ({1},{2},{3}) endIdx : {4} ({5},{6},{7})",startIdx, startPointPos.x,startPointPos.y,startPointPos.z,endIdx,endPointPos.x,endPointPos.y,endPointPos.z));
                status = SearchStatus.Error;
                return false;
            }

            // This local list shadows the field. It keeps the entry point, the original graph
            // nodes strictly between entry and exit, and the exit point. For example, marks T F F
            // T F T T with entry 1 and exit 5 give points 1, 3 and 5.
            List<Vector3> PathPoint = new List<Vector3>();
            PathPoint.Add(path[inPointStartIdx]);
            for (int i = inPointStartIdx + 1; i < outPointEndIdx; i++)
            {
                if (pathMark[i])
                {
                    PathPoint.Add(path[i]);
                }
            }
            PathPoint.Add(path[outPointEndIdx]);

            ToStart.AddRange(toStart_point);
            MainPath.AddRange(PathPoint);
            ToEnd.AddRange(toEnd_point);

            status = SearchStatus.Done;

            return true;
        }

        /// <summary>
        /// Tracks the overall nearest waypoint and the nearest one with a clear line of sight on
        /// layer 21. When they differ, it compares their NavMesh path lengths; ties, including both
        /// paths missing (MaxValue vs MaxValue), pick the line-of-sight one.
        /// </summary>
        private int GetNearestStartPointIdx(Vector3 startPos)
        {
            if (optWayPaths == null || optWayPaths.Count <= 0)
            {
                return -1;
            }
            float fastDistance = Mathf.Infinity;
            int fastPointIdx = 0;

            float closeDistance = Mathf.Infinity;
            int closePointIdx = -1;
            // The start is grounded and raised 5 units once, so the loop only recomputes the
            // waypoint end of each ray.
            Vector3 sBlock = CalcStaticBlock(startPos);

            for (int i = 0; i < optWayPaths.Count; i++ ) {
                Vector3 targetPos = new Vector3((optWayPaths[i].pos.x), startPos.y,(optWayPaths[i].pos.y));
                Vector3 res = targetPos - startPos;
                if (fastDistance > res.magnitude)
                {
                    fastDistance = res.magnitude;
                    fastPointIdx = i;
                }

                var tBlock = CalcStaticBlock(targetPos);
                if (!Raycast(sBlock, tBlock, STATIC_BLOCK_LAYER) && closeDistance > res.magnitude )
                {
                    closeDistance = res.magnitude;
                    closePointIdx = i;
                }
            }
            if (closePointIdx == -1 || fastPointIdx == closePointIdx)
                return fastPointIdx;

            var fpos = new Vector3((optWayPaths[fastPointIdx].pos.x), startPos.y,(optWayPaths[fastPointIdx].pos.y));
            var fpath = NavGetPath(startPos, fpos);
            float f1 = NavCalcPathLength(fpath);

            var cpos = new Vector3((optWayPaths[closePointIdx].pos.x), startPos.y,(optWayPaths[closePointIdx].pos.y));
            var cpath = NavGetPath(startPos, cpos);
            float f2 = NavCalcPathLength(cpath);
            if (!(f1 < f2))
                return closePointIdx;
            return fastPointIdx;
        }

        /// <summary>
        /// Mirrors the start search but skips the first and last waypoints and returns at once for
        /// a waypoint within 1 unit. With one or two waypoints the loop never runs and 0 is
        /// returned.
        /// </summary>
        private int GetNearestEndPointIdx(Vector3 targetPos)
        {
            if (optWayPaths == null || optWayPaths.Count <= 0)
            {
                return -1;
            }
            float fastDistance = Mathf.Infinity;
            int fastPointIdx = 0;

            float closeDistance = Mathf.Infinity;
            int closePointIdx = -1;
            Vector3 tBlock = CalcStaticBlock(targetPos);

            // 不会走到最后一个点
            for (int i = 1; i < optWayPaths.Count - 1; i++)
            {
                Vector3 startPos = new Vector3((optWayPaths[i].pos.x), targetPos.y, (optWayPaths[i].pos.y));
                Vector3 res = targetPos - startPos;
                if (res.sqrMagnitude < 1.0)
                {
                    return i;
                }
                if (fastDistance > res.magnitude)
                {
                    fastDistance = res.magnitude;
                    fastPointIdx = i;
                }

                var sBlock = CalcStaticBlock(startPos);
                if (!Raycast(sBlock, tBlock, STATIC_BLOCK_LAYER) && closeDistance > res.magnitude)
                {
                    closeDistance = res.magnitude;
                    closePointIdx = i;
                }
            }
            if (closePointIdx == -1 || fastPointIdx == closePointIdx)
                return fastPointIdx;

            var fpos = new Vector3((optWayPaths[fastPointIdx].pos.x), targetPos.y,(optWayPaths[fastPointIdx].pos.y));
            var fpath = NavGetPath(fpos, targetPos);
            float f1 = NavCalcPathLength(fpath);

            var cpos = new Vector3((optWayPaths[closePointIdx].pos.x), targetPos.y,(optWayPaths[closePointIdx].pos.y));
            var cpath = NavGetPath(cpos, targetPos);
            float f2 = NavCalcPathLength(cpath);
            if (!(f1 < f2))
                return closePointIdx;
            return fastPointIdx;
        }

        /// <summary>
        /// Returns true when a layer-21 collider lies between the two raised ground points.
        /// </summary>
        private bool StaticBlockRaycast(Vector3 from_, Vector3 to_)
        {
            var from = CalcStaticBlock(from_);
            var to = CalcStaticBlock(to_);
            return Raycast(from, to, STATIC_BLOCK_LAYER);
        }

        /// <summary>
        /// Grounds the point and lifts it 5 units, the height used for all line-of-sight rays.
        /// </summary>
        private Vector3 CalcStaticBlock(Vector3 p_)
        {
            p_ = NavCalcGround(p_);
            p_.y += 5;
            return p_;
        }

        /// <summary>
        /// Casts from from_ towards to_ for exactly their distance, so colliders beyond to_ are
        /// ignored.
        /// </summary>
        private bool Raycast(Vector3 from_, Vector3 to_, LayerMask mask)
        {
            var dir = to_ - from_;
            return Physics.Raycast(from_, dir.normalized, dir.magnitude, mask);
        }

        /// <summary>
        /// Expects a non-empty path. Each segment longer than factor + 0.1 gets floor(length /
        /// factor) points spaced factor apart from its start; a 12-unit segment with factor 5 gains
        /// points at 5 and 10. The final original point is appended after the loop.
        /// </summary>
        List<Vector3> PathInterPolation(List<Vector3> path,float factor,out List<bool> pathMark)
        {
            List<Vector3> newPath = new List<Vector3>();
            List<bool> tmp_pathMark = new List<bool>();
            for(int i = 0; i < path.Count - 1;++i)
            {
                Vector3 pointA = path[i];
                Vector3 pointB = path[i+1];
                Vector3 dir = pointB-pointA;

                newPath.Add(path[i]);
                tmp_pathMark.Add(true);

                // The 0.1 tolerance means a segment of 5.05 gets no inserted point.
                if ((dir).magnitude > factor + 1e-01f)
                {
                    Vector3 pointC = pointB - pointA;
                    pointC.Normalize();
                    int tempInterPointNum = Mathf.FloorToInt((dir).magnitude / factor);
                    for (int time = 0; time < tempInterPointNum; time++)
                    {
                        Vector3 interPointPos = pointA + (factor * pointC * (time + 1));
                        newPath.Add(interPointPos);//判定非转折点
                        tmp_pathMark.Add(false);
                    }
                }
            }

            newPath.Add(path[path.Count - 1]);
            tmp_pathMark.Add(true);

            pathMark = tmp_pathMark;

            return newPath;
        }

        /// <summary>
        /// 取得个性化的路径
        /// </summary>
        /// <returns>The dijkstra path in point index.</returns>
        /// <param name="startPos">Start point.</param>
        /// <param name="path">Path.</param>
        private int GetDijkstraPathInPointIdx(Vector3 startPos, List<Vector3> path) {
            //获取切入点index
            int inPointStartIdx = 0;
            // Picks the first index where the direction from startPos to path[i] is within 50
            // degrees of the next segment, so the route is joined where it already heads onward.
            // It returns 0 if none match or the path has a single point.
            for (int i = 0; i < path.Count - 1; i++)
            {
                mainPathStart = path[i];
                Vector3 vecAtoB = mainPathStart - startPos;
                Vector3 vecBtoC = path[i + 1] - mainPathStart;
                if (Mathf.Abs(Vector3.Angle(vecAtoB, vecBtoC)) < 50)
                { // 两个向量夹角小于50
                    inPointStartIdx = i;
                    break;
                }
            }

            return inPointStartIdx;
        }

        /// <summary>
        /// 取的个性化的结束点
        /// </summary>
        /// <returns>The dijkstra path out point index.</returns>
        /// <param name="targetPos">End point.</param>
        /// <param name="path">Path.</param>
        private int GetDijkstraPathOutPointIdx(Vector3 targetPos, List<Vector3> path, int startIdx) {
            // Scans backward down to startIdx + 1 and takes the first point within 1 unit of the
            // target, or the first whose incoming segment is within 50 degrees of the direction to
            // the target; otherwise it keeps the last index.
            int outPointEndIdx = path.Count - 1;
            if (startIdx >= 0) {
                for (int i = path.Count - 1; i > startIdx; i--) {
                    mainPathEnd = path[i];
                    Vector3 vecCtoE = targetPos - mainPathEnd;
                    if (vecCtoE.sqrMagnitude < 1.0) { //终点小于 1m
                        outPointEndIdx = i;
                        break;
                    }
                    Vector3 vecBtoC = mainPathEnd - path[i - 1];
                    if (Mathf.Abs(Vector3.Angle(vecCtoE, vecBtoC)) < 50) { // 两个向量夹角小于50
                        outPointEndIdx = i;
                        break;
                    }

                }
            }
            return outPointEndIdx;
        }

    }
}
