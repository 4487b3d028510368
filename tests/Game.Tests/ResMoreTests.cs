// More resources: ResMgr's restart, script blob, recycle bin, immortal objects and levels; the app and Lua-DLC
// bundle lists of the patch check; the loaders; ResHelper; AssetChecker; ResUtils; AvatarRes.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using daldarel;
using daldarel.res;
using SLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Covers the rest of the resource layer; each test builds its own start through GameHost.Boot,
    /// ResTests.StartLuaMain or BootTests.StartToLuaMain, so none reads state an earlier test left
    /// behind.
    /// </summary>
    public class ResMoreTests
    {
        static string Scenes => Path.Combine(Application.dataPath, "Scenes");
        /// <summary>
        /// True once EventCenter has recorded a loaded-assets event whose param is this batch id;
        /// the ids handed to the preloads (41, 42) are what tie an event back to its request.
        /// </summary>
        static bool AssetsLoaded(int id) => EventCenter.LABEvents.Any(e => e.param == id);

        // A scene object with ResHelper, its camera set; its children are the prefabs it preloads.
        static GameObject ResHelperObject(params string[] preloaded)
        {
            var go = new GameObject("ResHelper");
            // The object stays inactive while its children and ResHelper are added, so Unity holds
            // back ResHelper's Awake until the activation below, when the camera and all preloads
            // are already in place.
            go.SetActive(false);
            // Each name becomes an empty child; ResMgr later hands out clones of it under the
            // lower-cased name, e.g. child "Hit" is fetched as "hit" and comes back as
            // "Hit(Clone)".
            foreach (var p in preloaded) new GameObject(p).transform.SetParent(go.transform);
            go.AddComponent<ResHelper>().UICamera = new GameObject("UICamera").AddComponent<Camera>();
            go.SetActive(true);
            return go;
        }

        // A tap from the host's input reaches Lua (through the one InputMgr).
        static void TapReachesLua()
        {
            // Empties the pending "GetInput" queue first, so the check below sees only the result
            // of this tap and not input left from the start.
            UiTests.Drain(LuaSvr.mainState, "GetInput");
            // Three input lines: a pointer at (300, 300), then mouse button 0 down and up, the
            // press and release that make a tap.
            GameHost.ApplyInput("0 pointer 300 300\n1 mouse 0 down\n2 mouse 0 up");
            // Only the end of the last record is checked, so the fields before ",0,Gesture" may
            // hold anything.
            Assert.EndsWith(",0,Gesture", UiTests.Drain(LuaSvr.mainState, "GetInput"));
        }

        // From the start: RestartGame(false) passes scene GameOver into LuaMain again; RestartGame(true) runs the patch check first.
        // Each time input still reaches Lua, and no error is logged (the CheckRes view's InputMgr is not made again).
        [Fact]
        public void RestartGameFromLuaStartsLuaMainAgainOrChecksThePatchFirst()
        {
            // The full start, CheckRes view included, which is what creates the StartEjoy progress
            // view and UICamera this restart path reads.
            BootTests.StartToLuaMain();
            var scenes = new List<string>();
            var errors = new List<string>();
            // Both handlers are kept in locals so the finally block can remove the same delegates;
            // left attached they would keep collecting during later tests.
            System.Action<Scene, LoadSceneMode> onLoad = (s, m) => scenes.Add(s.name);
            daldarel.Service.Log.UnityErrorLogEvent onError = (c, st) => errors.Add(c);
            SceneManager.sceneLoaded += onLoad;
            daldarel.Service.Log.OnUnityError += onError;
            try
            {
                Assert.Same(GameObject.Find("UICamera").GetComponent<Camera>(), ResMgr.UICam);
                var lua = LuaSvr.mainState;
                // Restart without the patch check: ResMgr's progress view switches to the
                // StartEjoy ResProgress, showing the localized RestartGame text.
                lua.doString("daldarel.res.ResMgr.RestartGame(false)");
                Assert.Same(GameObject.Find("StartEjoy").GetComponent<ResProgress>(), ResMgr.progressUI);
                Assert.Equal(LangMgr.GetLang(LangMgr.LangTable.RestartGame), ResMgr.progressUI.transform.Find("Panel/Text").GetComponent<UnityEngine.UI.Text>().text);
                // loads under way are let finish; then the empty loader answers until LuaMain runs ResMgr.Init again
                Assert.True(GameHost.StepUntil(() => ResMgr.GetLoader() is EmptyLoader, 60));
                // A Lua state other than the captured one that has counted at least one frame
                // means LuaMain ran again from scratch.
                Assert.True(GameHost.StepUntil(() => LuaSvr.mainState != lua && LuaSvr.mainState?["frames"] is double f && f >= 1, 120));
                // Exactly GameOver then LuaMain: no other scene is loaded on the way.
                Assert.Equal(new[] { "GameOver", "LuaMain" }, scenes);
                Assert.IsType<ABLoader>(ResMgr.GetLoader());
                TapReachesLua();

                scenes.Clear();
                // Captures the new Lua state so the next wait can tell when this one is replaced
                // in turn.
                lua = LuaSvr.mainState;
                lua.doString("daldarel.res.ResMgr.RestartGame(true)");
                bool checkedAgain = false;
                // checkedAgain is OR-ed in on every step because GetCfg is only passed through; by
                // the time the new Lua state has run a frame the check sits in Done, so a single
                // look at the end would miss it.
                Assert.True(GameHost.StepUntil(() => (checkedAgain |= CheckResAB.curState == CheckResAB.State.GetCfg) && LuaSvr.mainState != lua && LuaSvr.mainState?["frames"] is double f && f >= 1, 600));
                Assert.Equal(new[] { "GameOver", "LuaMain" }, scenes);
                Assert.Equal(CheckResAB.State.Done, CheckResAB.curState);
                TapReachesLua();
                // Covers both restarts: no Unity error was logged at any point.
                Assert.Empty(errors);
            }
            finally { SceneManager.sceneLoaded -= onLoad; daldarel.Service.Log.OnUnityError -= onError; GameHost.StopPatchServer(); }
        }

        [Fact]
        public void InitWithScriptFromLuaKeepsEachNamedScriptOfTheBlob()
        {
            var lua = ResTests.StartLuaMain();
            // Blob layout per script: one byte of name length, the ASCII name, a 4-byte code
            // length from BitConverter, then the code; "main" gives 04 'main' 08 00 00 00 'return
            // 1'.
            var blob = new MemoryStream();
            // The second script has empty code, so the blob also holds a zero-length body, kept as
            // an empty array.
            foreach (var (name, code) in new[] { ("main", "return 1"), ("ui/panel", "") })
            {
                blob.WriteByte((byte)name.Length); blob.Write(Encoding.ASCII.GetBytes(name));
                blob.Write(System.BitConverter.GetBytes(code.Length)); blob.Write(Encoding.ASCII.GetBytes(code));
            }
            lua["blob"] = blob.ToArray();
            // The asserts below read the table after both calls, so a following empty blob leaves
            // the earlier scripts in place.
            lua.doString("daldarel.res.ResMgr.InitWithScript(blob) daldarel.res.ResMgr.InitWithScript('')");
            // The private static dictionary is read by reflection to see exactly what was stored.
            var scripts = (Dictionary<string, byte[]>)typeof(ResMgr).GetField("scripts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("return 1", Encoding.ASCII.GetString(scripts["main"]));
            Assert.Empty(scripts["ui/panel"]);
            // a blob cut short: Lua gets the error
            Assert.Throws<LuaException>(() => lua.doString("daldarel.res.ResMgr.InitWithScript('\\4main\\9\\0\\0\\0ret')"));
        }

        [Fact]
        public void RecycleBinKeepsDeactivatedObjectsAndImmortalsLiveUntilClearAll()
        {
            var lua = ResTests.StartLuaMain();
            // a and b go to the recycle bin, c becomes an immortal object.
            GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
            lua["a"] = a; lua["b"] = b; lua["c"] = c;
            // DeactivateGo moves the object under the bin and deactivates it only when its flag is
            // true; a nil object is accepted without a Lua error.
            lua.doString(@"local R = daldarel.res.ResMgr
                R.DeactivateGo(a, true) R.DeactivateGo(b, false) R.DeactivateGo(nil, true) R.DontDestroyOnLoad(c)");
            Assert.Equal((ResMgr.RecycleBin, ResMgr.RecycleBin), (a.transform.parent, b.transform.parent));
            Assert.Equal((false, true), (a.activeSelf, b.activeSelf));
            // The immortal root Lua gets is the recycle bin's own GameObject.
            Assert.Same(ResMgr.RecycleBin.gameObject, ((GameObjectWrapper)lua.doString("return daldarel.res.ResMgr.GetImmortalObject()")).go);
            lua.doString("daldarel.res.ResMgr.ActivateGo(a, false)");
            // ActivateGo takes a back out of the bin to the scene root and reactivates it.
            Assert.Equal((null, true), (a.transform.parent, a.activeSelf));
            SceneManager.LoadScene("GameOver");
            // One step lets the scene switch finish and destroy the old scene's objects.
            GameHost.Step(1);
            Assert.True(b != null && c != null); // the bin and the immortal outlive the scene
            ResMgr.ClearAll();
            GameHost.Step(1);
            // ClearAll destroys the immortal object while the bin's content survives; the step is
            // needed because Destroy takes effect at the end of the frame.
            Assert.True(c == null && b != null);
        }

        [Fact]
        public void UnloadLevelDropsAnAdditiveLevelAndItsBundleAndLoadEmptySceneGoesToGameOver()
        {
            var lua = ResTests.StartLuaMain();
            // An additive load of Battle reported as event 31; the active scene stays LuaMain.
            lua.doString("daldarel.res.ResMgr.LoadLevelAsync(31, 'Battle', true)");
            Assert.True(GameHost.StepUntil(() => EventCenter.sceneLoadedEvents.Any(e => e.param == 31), 60));
            Assert.True(SceneManager.GetSceneByName("Battle").IsValid());
            // Counted while Battle is loaded, so the drop below is exactly its one bundle.
            int bundles = ResMgr.GetBundleCnt();
            // An unknown scene name is accepted without an error.
            lua.doString("daldarel.res.ResMgr.UnloadLevel('Battle') daldarel.res.ResMgr.UnloadLevel('NoScene')");
            // The scene goes at once, without a step; only the bundle release needs steps.
            Assert.False(SceneManager.GetSceneByName("Battle").IsValid());
            Assert.True(GameHost.StepUntil(() => ResMgr.GetBundleCnt() == bundles - 1, 30));
            Assert.Equal("LuaMain", SceneManager.GetActiveScene().name);
            // LoadEmptyScene switches to GameOver after one step.
            lua.doString("daldarel.res.ResMgr.LoadEmptyScene()");
            GameHost.Step(1);
            Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        }

        // Runs a routine of the patch check with a CheckResAB of its own (its state machine left off) until it ends.
        static void RunWithCheckRes(System.Func<CheckResAB, IEnumerator> routine)
        {
            var go = new GameObject("CheckRes");
            // The object is inactive while CheckResAB is added and the component is disabled
            // before activation, so its Start and Update, the patch check's own state machine,
            // never run; only the given routine uses it.
            go.SetActive(false);
            var checkRes = go.AddComponent<CheckResAB>();
            checkRes.enabled = false;
            go.SetActive(true);
            bool done = false;
            // The routine is yielded as a nested coroutine, so done turns true only once it has
            // finished.
            IEnumerator Run() { yield return routine(checkRes); done = true; }
            new GameObject("runner").AddComponent<Runner>().StartCoroutine(Run());
            Assert.True(GameHost.StepUntil(() => done, 30));
        }
        /// <summary>
        /// An empty behaviour that exists only to host the coroutine.
        /// </summary>
        class Runner : MonoBehaviour { }

        /// <summary>
        /// Builds an ab_cfg JSON from "name=hash" pairs, idx taken from the position, with no
        /// depends or assets: Cfg("shader.ab=h1") gives one node {name shader.ab, idx 0, hash h1}.
        /// Each argument must contain '='.
        /// </summary>
        static string Cfg(params string[] nodes) =>
            "{\"nodes\": [" + string.Join(",", nodes.Select((n, i) => "{\"name\": \"" + n.Split('=')[0] + "\", \"idx\": " + i + ", \"hash\": \"" + n.Split('=')[1] + "\", \"depends\": []}")) + "], \"assets\": [], \"version\": 1}";

        [Fact]
        public void AppBundleListAnswersWhichBundlesShipAndWhichAreStale()
        {
            GameHost.Boot();
            // The list is written before Init runs, since Init is what reads it.
            var file = Path.Combine(Application.streamingAssetsPath, "app_ab", "ab_cfg_app.json");
            File.WriteAllText(file, Cfg("shader.ab=h1", "ui.ab=h2"));
            var app = new ABFileManagerApp();
            RunWithCheckRes(app.Init);
            int rest = 0;
            // Same name and hash: the app ships the bundle and it is current.
            app.CheckBundle(new ABConfig.ABNodeBase { name = "shader.ab", hash = "h1" }, ref rest, out bool exist, out bool expired);
            Assert.Equal((true, false), (exist, expired));
            // Name known but hash different: the shipped copy is expired.
            app.CheckBundle(new ABConfig.ABNodeBase { name = "ui.ab", hash = "h3" }, ref rest, out exist, out expired);
            Assert.Equal((true, true), (exist, expired));
            app.CheckBundle(new ABConfig.ABNodeBase { name = "nosuch.ab", hash = "h1" }, ref rest, out exist, out expired);
            Assert.False(exist);
            var path = new ABConfig.ABPath();
            app.GetABPath(new ABConfig.ABInfo { name = "ui.ab" }, path);
            // An app bundle's path is AppResPath plus its name, located as app.
            Assert.Equal((Path.Combine(ABFileManagerApp.AppResPath, "ui.ab"), ABConfig.ABLocate.app), (path.filePath, path.locate));
            // no list in the app: it holds no bundle
            File.Delete(file);
            var none = new ABFileManagerApp();
            // Without the list file Init still completes, and the manager then holds no bundle.
            RunWithCheckRes(none.Init);
            Assert.False(none.CheckInApp("shader.ab"));
        }

        [Fact]
        public void LuaDlcBundleListAnswersWhichBundlesItHolds()
        {
            GameHost.Boot();
            var file = Path.Combine(Application.streamingAssetsPath, "ab_cfg_lua_dlc.json");
            File.WriteAllText(file, Cfg("lua1.ab=h1", "lua2.ab=h2"));
            var dlc = new ABFileManagerLuaDLC();
            RunWithCheckRes(dlc.Init);
            int rest = 0;
            // Unlike the app list, a hash that differs still counts as present and not expired.
            dlc.CheckBundle(new ABConfig.ABNodeBase { name = "lua2.ab", hash = "other" }, ref rest, out bool exist, out bool expired);
            Assert.Equal((true, false), (exist, expired));
            Assert.Equal("h1", dlc.GetCfg("lua1.ab").hash);
            dlc.CheckBundle(new ABConfig.ABNodeBase { name = "nosuch.ab" }, ref rest, out exist, out expired);
            Assert.False(exist);
            File.Delete(file);
            var none = new ABFileManagerLuaDLC();
            RunWithCheckRes(none.Init);
            // Without its list file the DLC manager knows no bundle.
            Assert.Null(none.GetCfg("lua1.ab"));
        }

        [Fact]
        public void ResourcesLoaderLoadsFromResourcesHoldsPreloadsAndKeepsImmortalAssets()
        {
            ResTests.StartLuaMain();
            var dir = Path.Combine(Application.dataPath, "Resources", "resm");
            Directory.CreateDirectory(dir);
            // Three text files under Resources/resm, each holding its own name.
            foreach (var n in new[] { "a", "b", "c" }) File.WriteAllText(Path.Combine(dir, n + ".txt"), n);
            // Clears ResMgr's books so the assets this loader adds are the only ones tracked.
            ResMgr.ClearBooks();
            var loader = new ResourcesLoader();
            loader.Init();
            // Batch 41 includes a missing path; the batch still reports, and that path stays
            // unloaded.
            loader.PreloadAssetsAsync(41, new[] { "resm/a", "resm/b", "resm/nosuch" }, false);
            loader.PreloadImmortalAsync(42, new[] { "resm/c" });
            Assert.True(GameHost.StepUntil(() => AssetsLoaded(41) && AssetsLoaded(42), 30));
            Assert.Equal("b", Encoding.UTF8.GetString(loader.GetTextAsset("resm/b")));
            Assert.False(loader.IsAssetLoaded("resm/nosuch"));
            // a preload holds its assets until it is done with; immortal ones never unload
            loader.UnloadAssets(new[] { "resm/a", "resm/c" }, 2);
            GameHost.Step(3);
            Assert.True(loader.IsAssetLoaded("resm/a"));
            // Once the preload is done with, the same unload drops a, while the immortal c stays.
            loader.OnPreloadDone(new[] { "resm/a", "resm/b" }, 2);
            loader.UnloadAssets(new[] { "resm/a", "resm/c" }, 2);
            GameHost.Step(3);
            Assert.Equal((false, true), (loader.IsAssetLoaded("resm/a"), loader.IsAssetLoaded("resm/c")));
            // a full GC marks the assets nothing holds as dead for ResMgr
            loader.GCFull();
            Assert.Contains("resm/b", ResMgr.deathAssets);
            Assert.DoesNotContain("resm/c", ResMgr.deathAssets);
        }

        [Fact]
        public void ResHelperHandsItsCameraAndPreloadsToResMgrThenGoes()
        {
            GameHost.Boot();
            // Clears ResMgr first so no camera or preloads from earlier tests remain.
            ResMgr.ClearAll();
            var go = ResHelperObject("Bullet", "Hit");
            // The preloads are available as soon as the object is built, before any step.
            Assert.Equal("Hit(Clone)", ResMgr.GetGameObject("hit").name);
            GameHost.Step(1);
            // After one step ResHelper has deactivated its object and removed itself, while the
            // object itself remains.
            Assert.True(!go.activeSelf && go.GetComponent<ResHelper>() == null);
            var cam = ResMgr.UICam;
            SceneManager.LoadScene("GameOver");
            GameHost.Step(1);
            Assert.True(cam != null && go != null); // the camera and the preloads outlive scenes
            ResHelperObject("Other");
            // A second ResHelper replaces the camera and adds its own preloads.
            Assert.True(ResMgr.UICam != cam);
            Assert.Equal("Other(Clone)", ResMgr.GetGameObject("other").name);
        }

        [Fact]
        public void AssetCheckerPassesWholeAvatarsAndListsWhatOthersMiss()
        {
            GameHost.Boot();
            // texProp null leaves the material without a texture.
            AvatarRes Avatar(Mesh mesh, string texProp)
            {
                var m = new Material(Shader.Find("Standard"));
                if (texProp != null) m.SetTexture(texProp, new Texture2D(2, 2));
                var a = ScriptableObject.CreateInstance<AvatarRes>();
                a.SkinnedMesh = mesh;
                a.Mtl = m;
                return a;
            }
            var miss = new List<string>();
            // Either _MainTex or _BaseRGB counts as the avatar's texture.
            Assert.True(AssetChecker.CheckAvatorRes(Avatar(new Mesh(), "_MainTex"), "hero", miss));
            Assert.True(AssetChecker.CheckAvatorRes(Avatar(new Mesh(), "_BaseRGB"), "hero2", miss));
            Assert.Empty(miss);
            // A missing mesh and texture give false and two entries, the mesh first, each starting
            // with the given name; miss keeps collecting across the calls.
            Assert.False(AssetChecker.CheckAvatorRes(Avatar(null, null), "bad", miss));
            Assert.Equal(new[] { "bad 丢失SkinnedMesh", "bad 丢失贴图" }, miss);
        }

        [Fact]
        public void AvatarResTakesUpToFiveMaterialsInOrder()
        {
            GameHost.Boot();
            var a = ScriptableObject.CreateInstance<AvatarRes>();
            var mats = Enumerable.Range(0, 6).Select(i => new Material(Shader.Find("Standard")) { name = "m" + i }).ToArray();
            // Six materials, of which only the first five find a slot; m5 is dropped.
            AvatarRes.AssignMaterials(mats, a);
            AvatarRes.AssignMaterials(null, a); // nothing to assign: all kept
            // Mtl3 held the third material, m2: clearing it drops m2 from the list, and
            // CollectMaterials skips the empty slot rather than adding null.
            a.Mtl3 = null;
            var list = new List<Material>();
            AvatarRes.CollectMaterials(list, a);
            Assert.Equal(new[] { "m0", "m1", "m3", "m4" }, list.Select(m => m.name));
        }

        [Fact]
        public void ResUtilsPathsReachTheStreamingAssetsAndGetOrAddComponentAddsOnce()
        {
            GameHost.Boot();
            var www = new WWW(ResUtils.GetStreamingAssetPath4WWW("channel_cfg.json"));
            // The WWW URL form and the plain path reach the same file.
            Assert.Equal(File.ReadAllText(ResUtils.GetStreamingAssetPath("channel_cfg.json")), www.text);
            // A missing file gives a WWW error rather than an exception.
            Assert.NotNull(new WWW(ResUtils.GetStreamingAssetPath4WWW("nosuch.json")).error);
            Assert.Equal(Application.streamingAssetsPath, Path.GetDirectoryName(ResUtils.GetGoodPathForWrite("abloader_bundle_cfg")));
            var go = new GameObject("g");
            var c = ResUtils.GetOrAddComponent<AudioSource>(go);
            // The second call returns the existing component, so the object still has only one.
            Assert.Same(c, ResUtils.GetOrAddComponent<AudioSource>(go));
            Assert.Single(go.GetComponents<AudioSource>());
        }
    }
}
