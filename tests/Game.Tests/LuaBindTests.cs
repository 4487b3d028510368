// The bindings LuaJobsTests leaves: SpineUtils, lua_joystick, the rest of daldarel.Utils and CommonHelper.TestCoroutineException, each called from Lua through the program's own
// LuaSvr and registration (the bind lists of LuaSvr.init, then LuaUtil.ExtLuaState).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using daldarel;
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test gets its Lua state from ResTests.StartLuaMain or AnimTests.StartLua, calls a
    /// binding through a Lua string, then checks the effect on the C# side. Run and Fails forward
    /// to LuaJobsTests, so argument errors are checked in one shared "false|message" form.
    /// </summary>
    public class LuaBindTests
    {
        static string Run(LuaState lua, string chunk) => LuaJobsTests.Run(lua, chunk);
        /// <summary>
        /// Fails asserts that the pcall result starts with "false|" and returns the whole string,
        /// so the Contains checks below search the error message.
        /// </summary>
        static string Fails(LuaState lua, string call) => LuaJobsTests.Fails(lua, call);

        [Fact]
        public void SpineUtilsLoadsAPrefabUnderItsAnchorTimesItAndDestroysIt()
        {
            var lua = ResTests.StartLuaMain();
            // The preload uses id 31 and the wait below matches on that same id. LoadSpine
            // therefore runs only after EventCenter has recorded the finished preload, or the test
            // fails after 60 frames.
            lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(31, {'ui/panela', 'ui/panelb'})");
            Assert.True(GameHost.StepUntil(() => EventCenter.LABEvents.Any(e => e.param == 31), 60));
            // root and spine are Lua globals, so every later chunk in this test can use them.
            Assert.Equal("PanelA(Clone)", Run(lua, "root = UnityEngine.GameObject.Create('root') spine = daldarel.SpineUtils.LoadSpine('ui/PanelA', root) return spine.name"));
            // LoadSpine is expected to parent the clone under the anchor, so the clone is root's
            // first child.
            var spine = GameObject.Find("root").transform.GetChild(0).gameObject;
            Assert.Equal("PanelA(Clone)", spine.name);
            // The model has clips of 1.5 and 2 seconds. Placed under the spine, it is reached from
            // root as well as from the spine. 'run' is not a clip, so its duration is expected to
            // be 0.
            AnimTests.Model("body", ("walk", 1.5f), ("idle", 2f)).transform.SetParent(spine.transform);
            Assert.Equal("1.5|2.0|0.0", Run(lua, "local S = daldarel.SpineUtils return S.GetDuration(root, 'walk') .. '|' .. S.GetDuration(spine, 'idle') .. '|' .. S.GetDuration(root, 'run')"));
            // a second load replaces the first; a missing one gives nil
            Assert.Equal("panelb(Clone)|nil", Run(lua, "local S = daldarel.SpineUtils b = S.LoadSpine('ui/panelb', root) return b.name .. '|' .. tostring(S.LoadSpine('ui/none', UnityEngine.GameObject.Create('x')))"));
            // Destroyed objects go only at the end of a frame, so the C# reference to the first
            // spine compares equal to null only after a step.
            GameHost.Step(1);
            Assert.True(spine == null);
            // b is the Lua global set by the previous chunk.
            Run(lua, "daldarel.SpineUtils.DestroySpine(b)"); // the spine itself, too
            GameHost.Step(1);
            Assert.Equal(0, GameObject.Find("root").transform.childCount);
            Assert.Contains("(Parameter 'go')", Fails(lua, "daldarel.SpineUtils.LoadSpine('ui/PanelA', nil)"));
            Assert.Contains("GameObject expected", Fails(lua, "daldarel.SpineUtils.GetDuration({}, 'walk')"));
        }

        [Fact]
        public void JoystickFromLua()
        {
            var lua = AnimTests.StartLua();
            // The 100 by 100 size sets the scale of the check below: a drag of (30, 40) is
            // expected to give axis values (0.6, 0.8).
            var pad = new GameObject("pad", typeof(RectTransform), typeof(ETCJoystick));
            ((RectTransform)pad.transform).sizeDelta = new Vector2(100, 100);
            var js = pad.GetComponent<ETCJoystick>();
            js.thumb = (RectTransform)new GameObject("thumb", typeof(RectTransform)).transform;
            js.thumb.SetParent(pad.transform, false);
            // The counters show that the drag fires move-start once and that ReSet fires touch-up
            // once.
            int moves = 0, ups = 0;
            js.onMoveStart += () => moves++;
            js.onTouchUp += () => ups++;
            lua["j"] = js;
            Run(lua, "j:Drag(30, 40) j.visible = false");
            Assert.Equal((0.6f, 0.8f, 1, false), (js.axisX.axisValue, js.axisY.axisValue, moves, js.visible));
            Run(lua, "j:SetScreenPos(200, 100) j:ReSet()");
            // ReSet zeroes the axis as well as raising touch-up. SetScreenPos puts the pad at
            // (200, 100, 0) in world space.
            Assert.Equal((new Vector3(200, 100, 0), 0f, 1), (pad.transform.position, js.axisX.axisValue, ups));
            Assert.Contains("number expected", Fails(lua, "j:Drag('left', 0)"));
        }

        [Fact]
        public void UtilsCpuBatterySkinsVolumeDlcEventsAndBundleChecks()
        {
            var lua = ResTests.StartLuaMain();
            // The battery level is read from C# as well, so both sides must report the same value.
            // The CPU info only has to contain "processor".
            Assert.Equal("true|" + PlatformUtil.SysUtil.Instance.getBattery(), Run(lua, "local U = daldarel.Utils return tostring(U.ReadCpuInfo():find('processor') ~= nil) .. '|' .. U.get_battery_level()"));
            Run(lua, "daldarel.Utils.SetVolume(0.25)");
            Assert.Equal(0.25f, AudioListener.volume);
            Assert.Contains("number expected", Fails(lua, "daldarel.Utils.SetVolume('loud')"));
            // skins: bones found by name under the skeleton
            var body = new GameObject("body");
            // The skin's bones are loose objects that share their names with body's children.
            // replace_bone must swap in the children by name and keep the order: hand first, then
            // hip.
            foreach (var n in new[] { "hip", "hand" }) new GameObject(n).transform.SetParent(body.transform);
            var skin = new GameObject("skin").AddComponent<SkinnedMeshRenderer>();
            skin.bones = new[] { new GameObject("hand").transform, new GameObject("hip").transform };
            var res = ScriptableObject.CreateInstance<daldarel.res.AvatarRes>();
            // One bone name and two materials, so the renderer created on tar is expected to hold
            // 1 bone and 2 shared materials.
            res.Bones = new[] { "hip" };
            res.Mtl = new Material((Shader)null);
            res.Mtl3 = new Material((Shader)null);
            (lua["bone"], lua["body"], lua["skin"], lua["res"], lua["tar"]) = (body.transform, body, skin, res, new GameObject("tar"));
            Run(lua, "daldarel.Utils.replace_bone(bone, skin) daldarel.Utils.replace_skinned_mesh(body, tar, res, 'h1')");
            Assert.Equal(new[] { body.transform.Find("hand"), body.transform.Find("hip") }, skin.bones);
            var smr = GameObject.Find("tar").GetComponent<SkinnedMeshRenderer>();
            Assert.Equal((1, 2), (smr.bones.Length, smr.sharedMaterials.Length));
            Assert.Contains("(Parameter 'tf')", Fails(lua, "daldarel.Utils.replace_bone(nil, skin)"));
            // The error for a nil res carries the name passed in ('h2').
            Assert.Contains("h2", Fails(lua, "daldarel.Utils.replace_skinned_mesh(body, tar, nil, 'h2')"));
            // bundle checks: the bundles a DLC bundle (and what it depends on) still has to download, those whose file is missing; none for an unknown name
            DaldarelGlobal.abCfg.nodes = DaldarelGlobal.abCfg.nodes.Append(new daldarel.res.ABConfig.ABNodeBase { name = "dlc.ab", idx = 5, hash = "", depends = new[] { 4 } }).ToArray();
            daldarel.res.ABConfig.Init();
            // Deleting scene.ab from the patch folder makes it count as missing. It shows up only
            // in CheckBundleValid for dlc.ab.
            File.Delete(Path.Combine(daldarel.res.ABConfig.PatchPath, "scene.ab"));
            // Each call adds "result:names " to the string, with the names the call put into t
            // joined by commas. An unknown name is expected to give 0 and no names.
            Assert.Equal("1:dlc.ab 0: 2:dlc.ab,scene.ab 0: 0: 0: ", Run(lua, @"local U, s = daldarel.Utils, ''
                for _, c in ipairs({{U.CheckDlcAsset, 'dlc.ab'}, {U.CheckDlcAsset, 'ui.ab'}, {U.CheckBundleValid, 'dlc.ab'}, {U.CheckBundleValid, 'ui.ab'}, {U.CheckDlcAsset, 'nosuch.ab'}, {U.CheckBundleValid, 'nosuch.ab'}}) do
                    local t = {} s = s .. c[1](t, c[2]) .. ':' .. table.concat(t, ',') .. ' ' end return s"));
        }
        [Fact]
        public void TestCoroutineExceptionIsLoggedAndResLoaderGoesOn()
        {
            var lua = ResTests.StartLuaMain();
            var logged = new List<string>();
            // Only exception-type messages are captured, so ordinary log output from the game does
            // not affect the counts.
            Application.LogCallback log = (msg, trace, type) => { if (type == LogType.Exception) logged.Add(msg); };
            Application.logMessageReceived += log;
            try
            {
                Run(lua, "daldarel.CommonHelper.TestCoroutineException() daldarel.CommonHelper.TestCoroutineException()");
                // Neither exception is logged within the first 30 frames. Both must then arrive
                // within 90 more.
                GameHost.Step(30);
                Assert.Empty(logged);
                Assert.True(GameHost.StepUntil(() => logged.Count == 2, 90));
                Assert.Equal("Exception: Test Coroutine Exception!", logged[0]);
                bool ran = false;
                // A new job given to ResLoader after the exceptions must still run. Job yields
                // once, so it needs at least one step.
                ResLoader.Instance.StartAsyncLoad(Job(() => ran = true));
                Assert.True(GameHost.StepUntil(() => ran, 5));
            }
            finally { Application.logMessageReceived -= log; }
            Assert.Contains("number expected", Fails(lua, "daldarel.CommonHelper.SetMaterialColor(nil, '_Color', 'red')"));
        }

        /// <summary>
        /// Yields a single frame before calling a.
        /// </summary>
        static System.Collections.IEnumerator Job(System.Action a) { yield return null; a(); }
    }
}
