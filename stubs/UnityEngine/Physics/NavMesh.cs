// Stand-in for UnityEngine.AI: the nav mesh is an open plane, so a path is the straight line and a sample is the point itself.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];
        public Vector3[] corners => (Vector3[])m_Corners.Clone();
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
        public void ClearCorners() { m_Corners = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
    }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;
        static readonly string[] areas = { "Walkable", "Not Walkable", "Jump" };
        public static int GetAreaFromName(string areaName) => System.Array.IndexOf(areas, areaName);
        // Host / test hook: false as in a scene without nav mesh data, where nothing samples and no path is found.
        public static bool hasNavMeshData { get; set; } = true;
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            bool ok = hasNavMeshData && (areaMask & 1) != 0; // the whole plane is area 0, "Walkable"
            hit = ok ? new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0, mask = 1, hit = true }
                     : new NavMeshHit { position = Vector3.positiveInfinity, distance = Mathf.Infinity };
            return ok;
        }
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.ClearCorners();
            if (!hasNavMeshData || (areaMask & 1) == 0) return false;
            path.m_Corners = new[] { sourcePosition, targetPosition }; path.status = NavMeshPathStatus.PathComplete;
            return true;
        }
    }
}
