// M1PathFinder through its Lua binding in the LuaMain start: a waypoint map shipped as a patch bundle
// and read by DijkstraData through ResMgr, the NavMesh legs from the engine stand-in's open plane.
using System.IO;
using System.Linq;
using daldarel;
using daldarel.res;
using SLua;
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static daldarel.res.ABConfig;

namespace Game.Tests
{
    public class PathTests : System.IDisposable
    {
        // later tests find no waypoints: the last map active is an empty one
        public void Dispose() => daldarel.Misc.M1PathFinder.LoadAStarDataAndActive("");

        // A U of waypoints 0-1-2-3-4 (50 m sides); the link [2,2] is a mistake the loader skips.
        const string Map = "{\"points\": [[0,0],[0,50],[50,50],[100,50],[100,0]], \"links\": [[0,1],[1,2],[2,3],[3,4],[2,2]]}";

        // Starts LuaMain, ships the map as bundle path.ab (asset pathdata/u.json) in the patch folder, and defines find() in Lua.
        static LuaState Start()
        {
            var lua = ResTests.StartLuaMain();
            var dir = Path.Combine(ABConfig.PatchPath, "Assets/Resources/pathdata");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "u.json"), Map);
            // The bundle file is registered with the MD5 of its contents.
            File.WriteAllText(Path.Combine(ABConfig.PatchPath, "path.ab"), "Assets/Resources/pathdata/u.json");
            ABFileManagerPatch.Instance.AddBundle("path.ab", LuaUtils.GetFileMD5(Path.Combine(ABConfig.PatchPath, "path.ab")));
            var cfg = DaldarelGlobal.abCfg;
            // The asset's bundle field must equal the node's idx (77), or the map is not found.
            // ABConfig.Init then rebuilds the lookups from both arrays.
            cfg.nodes = cfg.nodes.Append(new ABNodeBase { name = "path.ab", idx = 77, hash = "", depends = new int[0] }).ToArray();
            cfg.assets = cfg.assets.Append(new ABResBase { path = "pathdata/u", ext = ".json", bundle = 77 }).ToArray();
            ABConfig.Init(); // as after a patch that brings the map
            // RemovePathData comes before LoadAStarData, so a map kept from an earlier test is
            // read again. find returns "ok status count: x,y,z,...".
            lua.doString(@"P = daldarel.Misc.M1PathFinder
                function find(map, sx, sz, tx, tz) P.Instance:Reset() local ok = P.Instance:FindPath(map, sx, sz, tx, tz)
                    local t = {} local st, n = P.Instance:CheckDone(t) return tostring(ok) .. ' ' .. st .. ' ' .. n .. ': ' .. table.concat(t, ',') end
                P.RemovePathData('pathdata/u') P.LoadAStarData('pathdata/u')");
            return lua;
        }

        [Fact]
        public void FarPointsTakeTheWaypointsBetweenNavMeshLegs()
        {
            var lua = Start();
            // from near corner 0 to below corner 4: NavMesh into the line where it heads on (0,5), the corners 1, 2, 3, NavMesh down to the target
            Assert.Equal("true 1 8: 10.0,200.0,-5.0,0.0,200.0,5.0,0.0,200.0,5.0,0.0,200.0,50.0,50.0,200.0,50.0,100.0,200.0,50.0,100.0,200.0,50.0,100.0,200.0,-5.0",
                lua.doString("return find('pathdata/u', 10, -5, 100, -5)"));
        }

        [Fact]
        public void NearPointsOneNearestWaypointAndAMissingMapTakeOnlyTheNavMeshLeg()
        {
            var lua = Start();
            Assert.Equal("true 1 2: 10.0,200.0,-5.0,50.0,200.0,-5.0", lua.doString("return find('pathdata/u', 10, -5, 50, -5)"));
            // (50,80) is 30 m and (50,10) is 40 m from waypoint 2 at (50,50), and farther from
            // every other waypoint. With one nearest waypoint for both ends, only the NavMesh leg
            // remains.
            Assert.Equal("true 1 2: 50.0,200.0,80.0,50.0,200.0,10.0", lua.doString("return find('pathdata/u', 50, 80, 50, 10)"));
            // a map name without data (a harmless mistake: warned) holds no waypoints
            lua.doString("P.RemovePathData('pathdata/none') P.LoadAStarDataAndActive('pathdata/none')");
            Assert.Equal("true 1 2: 10.0,200.0,-5.0,100.0,200.0,-5.0", lua.doString("return find('pathdata/none', 10, -5, 100, -5)"));
        }

        // A wall (static block layer 21) hides waypoint 0 from the start, so the finder compares NavMesh path lengths; with no
        // nav mesh there is no path: the search fails with status 2 (Error) rather than throwing.
        [Fact]
        public void WithoutANavMeshPathTheSearchEndsInError()
        {
            var lua = Start();
            lua.doString("find('pathdata/u', 10, -5, 50, -5)"); // a search that found its 2 points
            var wall = new GameObject("wall").AddComponent<BoxCollider>();
            wall.gameObject.layer = 21;
            wall.transform.position = new Vector3(5, 205, -2.5f);
            // Restored in finally so later tests still have a nav mesh.
            NavMesh.hasNavMeshData = false;
            try { Assert.Equal("false 2 0: ", lua.doString("return find('pathdata/u', 10, -5, 100, -5)")); }
            finally { NavMesh.hasNavMeshData = true; }
        }
    }
}
