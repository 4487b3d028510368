// Issue 9, the bindings LuaJobsTests leaves: SpineUtils, the Tilemap family, PlayMaker, EasyTouch Gesture, lua_joystick,
// the rest of daldarel.Utils and CommonHelper.TestCoroutineException, each called from Lua through the program's own
// LuaSvr and registration (the bind lists of LuaSvr.init, then LuaUtil.ExtLuaState).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using daldarel;
using daldarel.dlc.V3;
using HutongGames.PlayMaker;
using SLua;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

namespace Game.Tests
{
    public class LuaBindTests
    {
        static string Run(LuaState lua, string chunk) => LuaJobsTests.Run(lua, chunk);
        static string Fails(LuaState lua, string call) => LuaJobsTests.Fails(lua, call);

        [Fact]
        public void SpineUtilsLoadsAPrefabUnderItsAnchorTimesItAndDestroysIt()
        {
            var lua = ResTests.StartLuaMain();
            lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(31, {'ui/panela', 'ui/panelb'})");
            Assert.True(GameHost.StepUntil(() => EventCenter.LABEvents.Any(e => e.param == 31), 60));
            Assert.Equal("PanelA(Clone)", Run(lua, "root = UnityEngine.GameObject.Create('root') spine = daldarel.SpineUtils.LoadSpine('ui/PanelA', root) return spine.name"));
            var spine = GameObject.Find("root").transform.GetChild(0).gameObject;
            Assert.Equal("PanelA(Clone)", spine.name);
            AnimTests.Model("body", ("walk", 1.5f), ("idle", 2f)).transform.SetParent(spine.transform);
            Assert.Equal("1.5|2.0|0.0", Run(lua, "local S = daldarel.SpineUtils return S.GetDuration(root, 'walk') .. '|' .. S.GetDuration(spine, 'idle') .. '|' .. S.GetDuration(root, 'run')"));
            // a second load replaces the first; a missing one gives nil
            Assert.Equal("panelb(Clone)|nil", Run(lua, "local S = daldarel.SpineUtils b = S.LoadSpine('ui/panelb', root) return b.name .. '|' .. tostring(S.LoadSpine('ui/none', UnityEngine.GameObject.Create('x')))"));
            GameHost.Step(1);
            Assert.True(spine == null);
            Run(lua, "daldarel.SpineUtils.DestroySpine(b)"); // the spine itself, too
            GameHost.Step(1);
            Assert.Equal(0, GameObject.Find("root").transform.childCount);
            Assert.Contains("(Parameter 'go')", Fails(lua, "daldarel.SpineUtils.LoadSpine('ui/PanelA', nil)"));
            Assert.Contains("GameObject expected", Fails(lua, "daldarel.SpineUtils.GetDuration({}, 'walk')"));
        }

        [Fact]
        public void TilemapFamilyThroughItsBindings()
        {
            var lua = AnimTests.StartLua();
            var grid = new GameObject("grid", typeof(Grid));
            var map = new GameObject("map", typeof(Tilemap), typeof(TilemapRenderer), typeof(TilemapCollider2D));
            map.transform.SetParent(grid.transform);
            lua["map"] = map.GetComponent<Tilemap>();
            lua["r"] = map.GetComponent<TilemapRenderer>();
            lua["c"] = map.GetComponent<TilemapCollider2D>();
            lua["p0"] = new Vector3Int(0, 0, 0);
            lua["p1"] = new Vector3Int(2, 1, 0);
            Assert.Equal("2|2|true|false|1|true", Run(lua, @"local T = UnityEngine.Tilemaps
                a = T.Tile() b = T.Tile() b.colliderType = T.Tile.ColliderType.Grid
                map:SetTile(p0, a) map:SetTile(p1, b)
                return map:GetUsedTilesCount() .. '|' .. map:GetColliderType(p1) .. '|' .. tostring(map:HasTile(p1)) .. '|' .. tostring(map:ContainsTile(T.Tile()))
                    .. '|' .. map:GetColliderType(p0) .. '|' .. tostring(map.layoutGrid ~= nil)"));
            Run(lua, @"local T = UnityEngine.Tilemaps map:SwapTile(a, b) map.orientation = T.Tilemap.Orientation.XZ
                r.mode = T.TilemapRenderer.Mode.Individual r.sortOrder = T.TilemapRenderer.SortOrder.TopRight
                r.detectChunkCullingBounds = T.TilemapRenderer.DetectChunkCullingBounds.Manual
                c.extrusionFactor = 0.5
                d = T.TileAnimationData() d.animationSpeed = 2 d.flags = T.TileAnimationFlags.LoopOnce + T.TileAnimationFlags.UpdatePhysics");
            var tm = map.GetComponent<Tilemap>();
            Assert.Equal(1, tm.GetUsedTilesCount());
            Assert.Equal(Tilemap.Orientation.XZ, tm.orientation);
            var tr = map.GetComponent<TilemapRenderer>();
            Assert.Equal((TilemapRenderer.Mode.Individual, TilemapRenderer.SortOrder.TopRight, TilemapRenderer.DetectChunkCullingBounds.Manual), (tr.mode, tr.sortOrder, tr.detectChunkCullingBounds));
            Assert.Equal(0.5f, map.GetComponent<TilemapCollider2D>().extrusionFactor);
            Assert.Equal("2.0|5|true", Run(lua, "return d.animationSpeed .. '|' .. d.flags .. '|' .. tostring(b:StartUp(p0, nil, nil))"));
            Assert.Contains("No matched override function SetTile", Fails(lua, "map:SetTile('x', a)"));
        }
        [Fact]
        public void PlayMakerFsmItsVariablesTheComponentAndAssistFromLua()
        {
            var lua = AnimTests.StartLua();
            var npc = new GameObject("npc");
            var pm = npc.AddComponent<PlayMakerFSM>();
            pm.FsmName = "boss";
            pm.Fsm.States = new[] { new FsmState(pm.Fsm) { Name = "idle", Transitions = new[] { new FsmTransition { FsmEvent = FsmEvent.GetFsmEvent("GO"), ToState = "run" } } }, new FsmState(pm.Fsm) { Name = "run" } };
            pm.Fsm.Variables.IntVariables = new[] { new FsmInt { Name = "hp", Value = 7 } };
            pm.Fsm.Variables.StringVariables = new[] { new FsmString { Name = "tag", Value = "x" } };
            GameHost.Step(1);
            lua["npc"] = npc;
            lua["assist"] = npc.AddComponent<PlayMakerAssist>();
            // PlayMakerFSM, then a member from each of Fsm's five partial files, then FsmVariables
            Assert.Equal("idle|run|idle|true|npc|1000|boss|true|false|2", Run(lua, @"local p = PlayMakerFSM.FindFsmOnGameObject(npc, 'boss') local f = p.Fsm
                local a = p.ActiveStateName p:SendEvent('GO') local b = p.ActiveStateName f:GotoPreviousState()
                f.Description = 'boss fsm' f.HandleAnimatorMove = true f.HandleTriggerEnter = true f.MaxLoopCountOverride = 0
                local v = p.FsmVariables
                return table.concat({a, b, f.ActiveStateName, tostring(f:HasState('run')), f.GameObjectName, HutongGames.PlayMaker.Fsm.DefaultMaxLoops,
                    f.Name, tostring(v:Contains('hp')), tostring(v:Contains('mp')), v.Count}, '|')"));
            Assert.Equal(("boss fsm", true, true), (pm.Fsm.Description, pm.Fsm.HandleAnimatorMove, pm.Fsm.HandleTriggerEnter));
            Run(lua, "assist.gameObjectResourceKeys = {'hero', 'npc'} assist.soundResourceValues = {'a.wav'} PlayMakerFSM.BroadcastEvent('GO')");
            Assert.Equal(new[] { "hero", "npc" }, npc.GetComponent<PlayMakerAssist>().gameObjectResourceKeys);
            Assert.Equal(new[] { "a.wav" }, npc.GetComponent<PlayMakerAssist>().soundResourceValues);
            Assert.Equal("run", pm.ActiveStateName);
            Assert.Contains("number expected", Fails(lua, "PlayMakerFSM.FindFsmOnGameObject(npc, 'boss').Fsm.MaxLoopCountOverride = 'x'"));
            Assert.Contains("GameObject expected", Fails(lua, "PlayMakerFSM.FindFsmOnGameObject(1, 'boss')"));
            Assert.Contains("No matched override function Contains", Fails(lua, "PlayMakerFSM.FindFsmOnGameObject(npc, 'boss').FsmVariables:Contains({})"));
            Assert.Contains("String[] expected", Fails(lua, "assist.soundResourceKeys = 5"));
        }

        [Fact]
        public void GestureAndJoystickFromLua()
        {
            var lua = AnimTests.StartLua();
            lua["g"] = new Gesture { position = new Vector2(100, 50), startPosition = new Vector2(10, 20), swipeVector = new Vector2(0, 2), isOverGui = true };
            Assert.Equal("100.0,50.0,10.0,20.0,90.0,true,3.0", Run(lua, @"local x, y = g:GetPosition() local sx, sy = g:GetStartPosition() g.swipeLength = 3
                return table.concat({x, y, sx, sy, g:GetSwipeOrDragAngle(), tostring(g:IsOverUIElement()), g.swipeLength}, ',')"));
            Assert.Equal("0.0|-1.0", Run(lua, "local n = Gesture() n.swipeVector = {x = -1, y = 0} local x, y = n:GetSwipeVector() return y .. '|' .. x"));
            Assert.Contains("number expected", Fails(lua, "g.swipeLength = 'far'"));

            var pad = new GameObject("pad", typeof(RectTransform), typeof(ETCJoystick));
            ((RectTransform)pad.transform).sizeDelta = new Vector2(100, 100);
            var js = pad.GetComponent<ETCJoystick>();
            js.thumb = (RectTransform)new GameObject("thumb", typeof(RectTransform)).transform;
            js.thumb.SetParent(pad.transform, false);
            int moves = 0, ups = 0;
            js.onMoveStart += () => moves++;
            js.onTouchUp += () => ups++;
            lua["j"] = js;
            Run(lua, "j:Drag(30, 40) j.visible = false");
            Assert.Equal((0.6f, 0.8f, 1, false), (js.axisX.axisValue, js.axisY.axisValue, moves, js.visible));
            Run(lua, "j:SetScreenPos(200, 100) j:ReSet()");
            Assert.Equal((new Vector3(200, 100, 0), 0f, 1), (pad.transform.position, js.axisX.axisValue, ups));
            Assert.Contains("number expected", Fails(lua, "j:Drag('left', 0)"));
        }

        [Fact]
        public void UtilsCpuBatterySkinsVolumeDlcEventsAndBundleChecks()
        {
            var lua = ResTests.StartLuaMain();
            Assert.Equal("true|" + PlatformUtil.SysUtil.Instance.getBattery(), Run(lua, "local U = daldarel.Utils return tostring(U.ReadCpuInfo():find('processor') ~= nil) .. '|' .. U.get_battery_level()"));
            Run(lua, "daldarel.Utils.SetVolume(0.25)");
            Assert.Equal(0.25f, AudioListener.volume);
            Assert.Contains("number expected", Fails(lua, "daldarel.Utils.SetVolume('loud')"));
            // skins: bones found by name under the skeleton
            var body = new GameObject("body");
            foreach (var n in new[] { "hip", "hand" }) new GameObject(n).transform.SetParent(body.transform);
            var skin = new GameObject("skin").AddComponent<SkinnedMeshRenderer>();
            skin.bones = new[] { new GameObject("hand").transform, new GameObject("hip").transform };
            var res = ScriptableObject.CreateInstance<daldarel.res.AvatarRes>();
            res.Bones = new[] { "hip" };
            res.Mtl = new Material((Shader)null);
            res.Mtl3 = new Material((Shader)null);
            (lua["bone"], lua["body"], lua["skin"], lua["res"], lua["tar"]) = (body.transform, body, skin, res, new GameObject("tar"));
            Run(lua, "daldarel.Utils.replace_bone(bone, skin) daldarel.Utils.replace_skinned_mesh(body, tar, res, 'h1')");
            Assert.Equal(new[] { body.transform.Find("hand"), body.transform.Find("hip") }, skin.bones);
            var smr = GameObject.Find("tar").GetComponent<SkinnedMeshRenderer>();
            Assert.Equal((1, 2), (smr.bones.Length, smr.sharedMaterials.Length));
            Assert.Contains("(Parameter 'tf')", Fails(lua, "daldarel.Utils.replace_bone(nil, skin)"));
            Assert.Contains("h2", Fails(lua, "daldarel.Utils.replace_skinned_mesh(body, tar, nil, 'h2')"));
            // bundle checks: the bundles a DLC bundle (and what it depends on) still has to download, those whose file is missing
            DaldarelGlobal.abCfg.nodes = DaldarelGlobal.abCfg.nodes.Append(new daldarel.res.ABConfig.ABNodeBase { name = "dlc.ab", idx = 5, hash = "", depends = new[] { 4 } }).ToArray();
            daldarel.res.ABConfig.Init();
            File.Delete(Path.Combine(daldarel.res.ABConfig.PatchPath, "scene.ab"));
            Assert.Equal("1:dlc.ab 0: 2:dlc.ab,scene.ab 0: ", Run(lua, @"local U, s = daldarel.Utils, ''
                for _, c in ipairs({{U.CheckDlcAsset, 'dlc.ab'}, {U.CheckDlcAsset, 'ui.ab'}, {U.CheckBundleValid, 'dlc.ab'}, {U.CheckBundleValid, 'ui.ab'}}) do
                    local t = {} s = s .. c[1](t, c[2]) .. ':' .. table.concat(t, ',') .. ' ' end return s"));
        }
        [Fact]
        public void UtilsDlcEventsReachLuaFromDownloads()
        {
            var lua = AnimTests.StartLua();
            var dir = Path.Combine(Path.GetTempPath(), "luab-dlc-" + System.Environment.ProcessId);
            Directory.CreateDirectory(Path.Combine(dir, "got"));
            File.WriteAllText(Path.Combine(dir, "a.bin"), "hello dlc");
            GameHost.StartPatchServer(dir, 8092);
            var dlc = DLC.Inst;
            dlc.Init();
            LuaDLCHelper.RegisterFinishEventListener();
            LuaDLCHelper.RegisterReadEventListener();
            try
            {
                Run(lua, "daldarel.Utils.GetDLCEvent_ab({})"); // what earlier tests left
                int good = dlc.ApplyDlc("http://127.0.0.1:8092/a.bin", Path.Combine(dir, "got/a.bin"), LuaUtils.GetFileMD5(Path.Combine(dir, "a.bin")), DLC.PriorityTask.High);
                int bad = dlc.ApplyDlc("http://127.0.0.1:8092/none.bin", Path.Combine(dir, "got/none.bin"), "", DLC.PriorityTask.High);
                Assert.True(GameHost.StepUntil(() => { dlc.Update(); return LuaDLCHelper.FinishSession.Count + LuaDLCHelper.ErrMsg.Count == 2 && LuaDLCHelper.ReadMsg.Count > 0; }, 600));
                // sessions, then (session, name, error, web status) per error, then (session, bytes) per read
                var got = Run(lua, "local t = {} local s, e, r = daldarel.Utils.GetDLCEvent_ab(t) for i = 1, #t do t[i] = tostring(t[i]) end return s .. e .. r .. '|' .. table.concat(t, ',')");
                Assert.StartsWith($"111|{good},{bad},{Path.Combine(dir, "got/none.bin")},", got);
                Assert.Contains("(404)", got);
                Assert.EndsWith($",{(int)System.Net.WebExceptionStatus.ProtocolError},{good},9", got);
                Assert.Equal("0", Run(lua, "return select('#', daldarel.Utils.GetDLCEvent_ab({}))"));
                Assert.Equal("hello dlc", File.ReadAllText(Path.Combine(dir, "got/a.bin")));
            }
            finally
            {
                LuaDLCHelper.UnregisterFinishEventListener();
                LuaDLCHelper.UnregisterReadEventListener();
                GameHost.StopPatchServer();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TestCoroutineExceptionIsLoggedAndResLoaderGoesOn()
        {
            var lua = ResTests.StartLuaMain();
            var logged = new List<string>();
            Application.LogCallback log = (msg, trace, type) => { if (type == LogType.Exception) logged.Add(msg); };
            Application.logMessageReceived += log;
            try
            {
                Run(lua, "daldarel.CommonHelper.TestCoroutineException() daldarel.CommonHelper.TestCoroutineException()");
                GameHost.Step(30);
                Assert.Empty(logged);
                Assert.True(GameHost.StepUntil(() => logged.Count == 2, 90));
                Assert.Equal("Exception: Test Coroutine Exception!", logged[0]);
                bool ran = false;
                ResLoader.Instance.StartAsyncLoad(Job(() => ran = true));
                Assert.True(GameHost.StepUntil(() => ran, 5));
            }
            finally { Application.logMessageReceived -= log; }
            Assert.Contains("number expected", Fails(lua, "daldarel.CommonHelper.SetMaterialColor(nil, '_Color', 'red')"));
        }

        static System.Collections.IEnumerator Job(System.Action a) { yield return null; a(); }
    }
}
