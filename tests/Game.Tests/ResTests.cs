// Resources, bundles, audio, sprites and web images, through the game's own ResMgr as GameLuaMain starts it in scene LuaMain
// and as Lua calls it through its binding.
using System.IO;
using System.Linq;
using daldarel;
using daldarel.res;
using SLua;
using UnityEngine;
using Xunit;
using static daldarel.res.ABConfig;

namespace Game.Tests
{
    /// <summary>
    /// Shared resource tests; StartLuaMain is internal because ResMoreTests and PathTests start
    /// from it too.
    /// </summary>
    public class ResTests
    {
        // Bundles (a bundle is the list of asset files it holds), each in the patch folder and its cache as the patch check leaves them.
        static readonly (string name, int[] deps, string[] assets)[] Bundles =
        {
            ("font.ab", new int[0], new[] { "Assets/Resources/GUIDesc/font/DroidSansFallback.ttf" }),
            ("shader.ab", new int[0], new[] { "Assets/Rawdata/Shaders/Role_Cover.shader" }),
            ("ui.ab", new[] { 3 }, new[] { "Assets/Resources/ui/PanelA.prefab", "Assets/Resources/ui/panelb.prefab" }),
            ("common.ab", new int[0], new[] { "Assets/Resources/audio/bgm1.ogg", "Assets/Resources/audio/bgm2.ogg", "Assets/Resources/audio/hit.wav" }),
            ("scene.ab", new int[0], new[] { "Assets/Scenes/Battle.unity" }),
        };

        // Boots the game folder into scene LuaMain with this ab_cfg, and steps until game_lua_main runs.
        internal static LuaState StartLuaMain(System.Action setup = null)
        {
            // Boot runs before setup, so setup can write into the game folder (as the loader
            // limits below do) before the Lua environment and loader start.
            GameHost.Boot();
            setup?.Invoke();
            DaldarelGlobal.IsBugMaker = true;
            DaldarelGlobal.InitLuaEnv(); // as CheckResAB does before LuaMain
            DaldarelGlobal.GetVendor().init();
            var cfg = new ABResConfig { version = 1 };
            // idx is the position in Bundles, so depends refers to the list by index: ui.ab's 3 is
            // common.ab.
            cfg.nodes = Bundles.Select((b, i) => new ABNodeBase { name = b.name, idx = i, hash = "", depends = b.deps }).ToArray();
            // An asset under Assets/Resources/ loses those 17 characters and its extension:
            // "Assets/Resources/ui/PanelA.prefab" becomes "ui/PanelA" with ext ".prefab". Any
            // other asset keeps only its file name: "Assets/Scenes/Battle.unity" becomes "Battle".
            cfg.assets = Bundles.SelectMany((b, i) => b.assets.Select(a => new ABResBase
            {
                path = a.StartsWith("Assets/Resources/") ? Path.ChangeExtension(a.Substring(17), null) : Path.GetFileNameWithoutExtension(a),
                ext = Path.GetExtension(a), bundle = i
            })).ToArray();
            DaldarelGlobal.abCfg = cfg;
            Directory.CreateDirectory(PatchPath);
            foreach (var b in Bundles)
            {
                // A bundle file is just the list of its asset paths, one per line.
                File.WriteAllLines(Path.Combine(PatchPath, b.name), b.assets);
                // Registers each bundle with the MD5 of its file now on disk, so the patch cache
                // takes it as verified.
                ABFileManagerPatch.Instance.AddBundle(b.name, LuaUtils.GetFileMD5(Path.Combine(PatchPath, b.name)));
            }
            // what a restart clears, so this start runs ResMgr.Init again
            ResMgr.GetLoader()?.ClearAll();
            ResMgr.ClearBooks();
            ResMgr.Inited = false;
            EventCenter.Clear();
            Player.LoadFirstScene("LuaMain");
            // frames is a global that the Lua main loop counts up; at 1 or more, game_lua_main has
            // run a frame.
            Assert.True(GameHost.StepUntil(() => LuaSvr.mainState != null && LuaSvr.mainState["frames"] is double f && f >= 1, 300));
            return LuaSvr.mainState;
        }

        /// <summary>
        /// Batch id seen in a loaded-assets event.
        /// </summary>
        static bool AssetsLoaded(int id) => EventCenter.LABEvents.Any(e => e.param == id);
        /// <summary>
        /// Level id seen in a scene-loaded event.
        /// </summary>
        static bool LevelLoaded(int id) => EventCenter.sceneLoadedEvents.Any(e => e.param == id);

        [Fact]
        public void ResMgrFromLuaLoadsAssetsAndALevel()
        {
            var lua = StartLuaMain();
            // Both prefabs live in ui.ab, which also pulls in common.ab as its dependency.
            lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(11, {'ui/PanelA', 'ui/panelb'})");
            Assert.True(GameHost.StepUntil(() => AssetsLoaded(11), 60));
            // Asked for in mixed case; the check below finds it under the lower-cased path.
            lua.doString("daldarel.res.ResMgr.LoadSync('Audio/Hit')");
            // true makes the instance long-lived, kept over scene loads; false leaves it in the
            // scene.
            var a = ((GameObjectWrapper)lua.doString("return daldarel.res.ResMgr.GetGameObject('ui/PanelA', true)")).go;
            var b = ((GameObjectWrapper)lua.doString("return daldarel.res.ResMgr.GetGameObject('ui/panelb', false)")).go;
            Assert.Equal(new[] { "PanelA(Clone)", "panelb(Clone)" }, new[] { a.name, b.name });
            Assert.True(ResMgr.IsAssetAlive("ui/panela"));
            Assert.True(ResMgr.IsAssetLoaded("audio/hit")); // kept under the lower-cased path the getters ask for
            // the scene's path in ab_cfg keeps its capitals (ABConfig looks its lower-cased keys up by the raw path)
            lua.doString("daldarel.res.ResMgr.LoadLevelAsync(12, 'Battle', false)");
            Assert.True(GameHost.StepUntil(() => LevelLoaded(12), 60));
            Assert.Equal("Battle", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // Compared with == because a destroyed Unity object is not a null reference, so
            // Assert.Null would not see it.
            Assert.NotNull(a); Assert.True(b == null); // DontDestroyOnLoad kept only the long-lived one
        }

        [Fact]
        public void ResMgrFromLuaAnswersUnknownPathsWithAnErrorAndItsEvents()
        {
            var lua = StartLuaMain();
            var errors = new System.Collections.Generic.List<string>();
            // Kept in a local so the finally block removes the same handler.
            ABErrorEvent onError = e => errors.Add(e);
            OnABError += onError;
            try
            {
                // Batch 13 asks only for an unknown path, and level 14 names an unknown scene.
                lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(13, {'ui/nosuch'}) daldarel.res.ResMgr.LoadLevelAsync(14, 'NoScene', false)");
                // The batch still completes although nothing in it loads.
                Assert.True(GameHost.StepUntil(() => AssetsLoaded(13), 60));
                // An unknown path gives Lua nil.
                Assert.Null(lua.doString("return daldarel.res.ResMgr.GetGameObject('ui/nosuch', true)"));
                Assert.Contains(errors, e => e.Contains("ui/nosuch"));
                Assert.Contains(errors, e => e.Contains("NoScene"));
                // The level's event still fires, though no scene is loaded.
                Assert.True(GameHost.StepUntil(() => LevelLoaded(14), 60)); // the level's event, skipping the level
                Assert.Equal("LuaMain", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
            finally { OnABError -= onError; }
        }

        [Fact]
        public void ResMgrGcOneStepCollectsEveryDeadPathInOneRound()
        {
            var lua = StartLuaMain();
            var root = new GameObject("preloaded");
            // i runs to 101, so there are 102 preloads, p0 to p101.
            for (int i = 0; i <= 101; i++) new GameObject("p" + i).transform.SetParent(root.transform);
            ResMgr.AddPreloadRes(root);
            var objs = Enumerable.Range(0, 102).Select(i => ResMgr.GetGameObject("p" + i)).ToList();
            // Two instances are destroyed; the step lets the destruction take effect.
            Object.Destroy(objs[0]); Object.Destroy(objs[100]);
            GameHost.Step(1);
            // two steps of 100 keys go round the 102 books once: both dead paths come back
            var dead = (string)lua.doString(@"local R, s = daldarel.res.ResMgr, ''
                for _ = 1, 2 do local t = {} R.gc_one_step(t) s = s .. table.concat(t, ',') .. ',' end return s");
            // Sorted, since the order of paths within a round is not checked; each round appends
            // ',', so RemoveEmptyEntries drops the empties, e.g. "p0,p100," gives p0 and p100.
            Assert.Equal(new[] { "p0", "p100" }, dead.Split(',', System.StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x).ToArray());
            Assert.False(ResMgr.IsResInUse("p100"));
            Assert.True(ResMgr.IsResInUse("p50"));
        }

        [Fact]
        public void ABConfigLocatesBundlesAndThePatchCacheChecksTheirMd5()
        {
            StartLuaMain();
            // Found although asked in mixed case.
            var info = GetAssetInfo("UI/PanelA");
            // The asset's own bundle comes first, then its dependency.
            Assert.Equal(new[] { "ui.ab", "common.ab" }, info.abInfo.bundles);
            Assert.Equal(ABLocate.patch, QueryLocate("ui.ab"));
            Assert.Equal(Path.Combine(PatchPath, "ui.ab"), info.abInfo.path.filePath);
            Assert.Equal(ABLocate.none, QueryLocate("nosuch.ab"));
            Assert.False(HasAsset("ui/nosuch"));
            // the patch cache: a bundle changed on disk since its MD5 was verified is expired
            int rest = 0;
            var node = GetABNode("common.ab");
            node.hash = LuaUtils.GetFileMD5(Path.Combine(PatchPath, "common.ab"));
            // Re-registered with the node's real MD5, so the cache and ab_cfg agree.
            ABFileManagerPatch.Instance.AddBundle("common.ab", node.hash);
            ABFileManagerPatch.Instance.CheckAndSaveCache();
            // One line of the saved cache file is exactly the bundle name.
            Assert.Contains("common.ab", File.ReadAllLines(Path.Combine(PatchPath, "cache_bundle_md5.txt")));
            ABFileManagerPatch.Instance.CheckBundle(node, ref rest, out bool exist, out bool expired);
            Assert.True(exist && !expired);
            // A node carrying a different hash: the file on disk counts as expired.
            var stale = new ABNodeBase { name = "common.ab", hash = "0123" };
            ABFileManagerPatch.Instance.CheckBundle(stale, ref rest, out exist, out expired);
            Assert.True(exist && expired);
            // the remote manager answers "exists" only with the runtime_downloading flag
            var flag = ResUtils.GetGoodPathForWrite("runtime_downloading");
            // The remote manager reads the flag in Init, so Init runs again after each change to
            // it.
            File.WriteAllText(flag, "");
            ABFileManagerRemote.Instance.Init();
            ABFileManagerRemote.Instance.CheckBundle(stale, ref rest, out exist, out expired);
            Assert.True(exist);
            File.Delete(flag);
            ABFileManagerRemote.Instance.Init();
            ABFileManagerRemote.Instance.CheckBundle(stale, ref rest, out exist, out expired);
            Assert.False(exist);
        }

        [Fact]
        public void ABLoaderThrottlesLoadsAndUnloadsBundlesNoLongerReferenced()
        {
            // Loader limit files in the writable path; deleted in finally so the limits don't
            // reach later tests.
            var cfgs = new[] { ResUtils.GetGoodPathForWrite("abloader_bundle_cfg"), ResUtils.GetGoodPathForWrite("abloader_asset_cfg") };
            try
            {
                var lua = StartLuaMain(() =>
                {
                    File.WriteAllText(cfgs[0], "loadingBundleMax=1\n");
                    File.WriteAllText(cfgs[1], "loadingAssetMax=1\n");
                });
                lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(21, {'ui/panela', 'ui/panelb', 'audio/bgm1', 'audio/hit'})");
                // Peak in-flight counts, sampled each step while the batch runs.
                int maxBundles = 0, maxAssets = 0;
                Assert.True(GameHost.StepUntil(() =>
                {
                    maxBundles = System.Math.Max(maxBundles, ABLoaderBundleTask.Instance.LoadingBundleCount);
                    maxAssets = System.Math.Max(maxAssets, ABLoaderAssetTask.Instance.LoadingAssetCount);
                    return AssetsLoaded(21);
                }, 60));
                // With both limits at 1, one bundle and one asset at a time, and at least one load
                // did happen.
                Assert.Equal((1, 1), (maxBundles, maxAssets));
                Assert.True(ResMgr.IsAssetLoaded("audio/hit"));
                int bundles = ResMgr.GetBundleCnt(); // font, shader, ui, common
                // OnPreloadDone releases the preload's hold first; without it UnloadAssets would
                // keep the panels.
                lua.doString("daldarel.res.ResMgr.OnPreloadDone({'ui/panela', 'ui/panelb'}) daldarel.res.ResMgr.UnloadAssets({'ui/panela', 'ui/panelb'})");
                Assert.True(GameHost.StepUntil(() => ResMgr.GetBundleCnt() == bundles - 1, 30));
                Assert.False(ResMgr.IsAssetLoaded("ui/panela"));
                Assert.True(ResMgr.IsAssetLoaded("audio/hit")); // common.ab stays: audio still holds it
                // both of the panel's bundles are gone: its job fails twice, the audio's job in common.ab fails too, and the batch still reports
                lua.doString("daldarel.res.ResMgr.OnPreloadDone({'audio/bgm1', 'audio/hit'}) daldarel.res.ResMgr.UnloadAssets({'audio/bgm1', 'audio/hit'})");
                // With audio unloaded too, common.ab goes: two fewer than at the start.
                Assert.True(GameHost.StepUntil(() => ResMgr.GetBundleCnt() == bundles - 2, 30));
                File.Delete(Path.Combine(PatchPath, "ui.ab"));
                File.Delete(Path.Combine(PatchPath, "common.ab"));
                lua.doString("daldarel.res.ResMgr.PreloadAssetsAsync(22, {'ui/panela', 'audio/hit'})");
                // Batch 22 reports even though both bundles' files are gone.
                Assert.True(GameHost.StepUntil(() => AssetsLoaded(22), 60));
                // a bundle whose file is gone: the sync load reports it and loads nothing
                File.Delete(Path.Combine(PatchPath, "scene.ab"));
                ResMgr.LoadSync("battle");
                Assert.False(ResMgr.IsAssetLoaded("battle"));
                // The failed bundle task shows up in the loader's dump.
                Assert.Contains("ABLoaderBundleTask", ResMgr.LoaderDump());
            }
            finally { foreach (var f in cfgs) File.Delete(f); }
        }

        [Fact]
        public void TextureCollectorUnloadsATextureWhenItsLastHolderGoes()
        {
            GameHost.Boot();
            Directory.CreateDirectory(Path.Combine(Application.dataPath, "Resources", "tex"));
            File.WriteAllBytes(Path.Combine(Application.dataPath, "Resources", "tex", "shared.png"), new byte[0]);
            var tex = Resources.Load<Texture>("tex/shared");
            // Two holders share one texture.
            var holders = new[] { new GameObject("a"), new GameObject("b") }.Select(g => g.AddComponent<TextureCollector>()).ToArray();
            foreach (var h in holders) { h.textures = new[] { tex }; h.Collect(); }
            holders[0].Unload();
            // One holder left: loading again gives the same instance, so the texture is still in
            // memory.
            Assert.Same(tex, Resources.Load<Texture>("tex/shared"));
            holders[1].Unload();
            // After the last holder goes, a new load gives a different object: the texture was
            // unloaded.
            Assert.NotSame(tex, Resources.Load<Texture>("tex/shared"));
        }

        [Fact]
        public void ShaderMgrFindsPreloadedAndSetShadersWhateverTheCase()
        {
            GameHost.Boot();
            ShaderMgr.Init();
            Assert.NotNull(ShaderMgr.Find("Role_Cover"));
            // A shader is asked for in lower case.
            Assert.NotNull(ShaderMgr.Find("lpcharacterhiden"));
            var s = Shader.Find("Standard");
            ShaderMgr.SetShader("Custom/Glow", s);
            // A shader set under a name comes back as the same instance.
            Assert.Same(s, ShaderMgr.Find("Custom/Glow"));
            // An unknown name gives null rather than an exception.
            Assert.Null(ShaderMgr.Find("NoSuchShader"));
        }

        [Fact]
        public void ResLoaderCountsAnUnloadStartedAfterCloseAllJob()
        {
            StartLuaMain();
            // A job that lasts n frames.
            System.Collections.IEnumerator Frames(int n) { for (int i = 0; i < n; i++) yield return null; }
            ResLoader.Instance.StartUnloadRes(Frames(3), "first");
            GameHost.Step(1);
            // Closing all jobs while the first one runs must not leave its count pending.
            ResLoader.Instance.CloseAllJob(); // as a restart does while its own unload job runs
            GameHost.Step(5);
            Assert.False(ResLoader.Instance.HasUnLoadTask());
            ResLoader.Instance.StartUnloadRes(Frames(5), "second");
            GameHost.Step(2);
            // Two of five frames in, the second job is counted as running.
            Assert.True(ResLoader.Instance.HasUnLoadTask());
            Assert.True(GameHost.StepUntil(() => !ResLoader.Instance.HasUnLoadTask(), 20));
        }

        [Fact]
        public void AudioMgrPlaysBgmAndCuesOnceTheirClipsLoad()
        {
            StartLuaMain();
            // Starts with no channel state from earlier tests.
            AudioMgr.Clear();
            var go = new GameObject("audio");
            var cue = go.AddComponent<AudioSource>();
            var bgm = go.AddComponent<AudioSource>();
            AudioMgr.PlayOneShot(cue, "audio/bgm1"); // a cue of the same clip is loading when the BGM asks for it
            // The BGM asks for the clip while the cue's load of it is still under way; it must
            // still start.
            AudioMgr.PlayBGM(bgm, "audio/bgm1", 0);
            AudioMgr.PlayOneShot(cue, "audio/hit");
            Assert.True(GameHost.StepUntil(() => bgm.isPlaying, 60));
            Assert.Equal("bgm1", bgm.clip.name);
            Assert.True(GameHost.StepUntil(() => ResMgr.IsAssetLoaded("audio/hit"), 30));
            // Channel 0 moves on to the next track.
            AudioMgr.PlayBGM(bgm, "audio/bgm2", 0); // the next track takes the channel
            Assert.True(GameHost.StepUntil(() => bgm.clip.name == "bgm2", 60));
            // a cue that is not packed: nothing plays, nothing throws
            var other = go.AddComponent<AudioSource>();
            // The clip is not packed: after five steps nothing plays and nothing has thrown.
            AudioMgr.PlayBGM(other, "audio/nosuch", 1);
            GameHost.Step(5);
            Assert.False(other.isPlaying);
            AudioMgr.Stop(bgm, 0);
            Assert.False(bgm.isPlaying);
            // two channels on one track: stopping one stops it; the other keeps the clip when the first moves on
            var second = go.AddComponent<AudioSource>();
            AudioMgr.PlayBGM(bgm, "audio/bgm2", 0);
            // Two sources play bgm2 on channels 0 and 2.
            AudioMgr.PlayBGM(second, "audio/bgm2", 2);
            Assert.True(GameHost.StepUntil(() => bgm.isPlaying && second.isPlaying, 60));
            // Stopping channel 2 stops only its own source.
            AudioMgr.Stop(second, 2);
            Assert.False(second.isPlaying);
            AudioMgr.PlayBGM(second, "audio/bgm2", 2);
            AudioMgr.PlayBGM(bgm, "audio/bgm1", 0);
            Assert.True(GameHost.StepUntil(() => bgm.clip.name == "bgm1", 60));
            GameHost.Step(5);
            // bgm2 stays loaded after channel 0 moves on, since channel 2 still uses it.
            Assert.True(ResMgr.IsAssetLoaded("audio/bgm2"));
        }

        // From Lua, through the start: an Image and a RawImage show the CheckRes view's blank sprite until their atlas (icons.asset, two
        // sprites and a texture in a bundle of its own) loads, then the sprite asked for and the atlas texture; UnloadCategory lets it go.
        [Fact]
        public void SpriteAtlasFromLuaShowsTheBlankSpriteUntilTheAtlasLoads()
        {
            BootTests.StartToLuaMain();
            GameHost.StopPatchServer();
            var dir = Path.Combine(PatchPath, "Assets/Resources/texturepack/icons");
            Directory.CreateDirectory(dir);
            // The atlas asset names its two sprites and its texture.
            File.WriteAllText(Path.Combine(dir, "icons.asset"), "SpriteAtlasProxy {sprs=sword.png shield.png; tex=icons.png}");
            // icons.ab holds the atlas, its texture and both sprites.
            File.WriteAllLines(Path.Combine(PatchPath, "icons.ab"), new[] { "icons.asset", "icons.png", "sword.png", "shield.png" }.Select(n => "Assets/Resources/texturepack/icons/" + n));
            ABFileManagerPatch.Instance.AddBundle("icons.ab", LuaUtils.GetFileMD5(Path.Combine(PatchPath, "icons.ab")));
            var cfg = DaldarelGlobal.abCfg;
            // Only the atlas gets an asset entry; ABConfig.Init reads the extended config again.
            cfg.nodes = cfg.nodes.Append(new ABNodeBase { name = "icons.ab", idx = 78, hash = "", depends = new int[0] }).ToArray();
            cfg.assets = cfg.assets.Append(new ABResBase { path = "texturepack/icons/icons", ext = ".asset", bundle = 78 }).ToArray();
            ABConfig.Init(); // as after a patch that brings the atlas
            var lua = LuaSvr.mainState;
            var img = new GameObject("img").AddComponent<UnityEngine.UI.Image>();
            var raw = new GameObject("raw").AddComponent<UnityEngine.UI.RawImage>();
            lua["img"] = img.gameObject; lua["raw"] = raw.gameObject;
            // ChangeSprite takes the target, the atlas, a sprite name and a category; an empty
            // sprite name gives a RawImage the atlas texture.
            lua.doString("A = daldarel.ui.SpriteAtlas A.ChangeSprite(img, 'icons', 'shield', 'bag') A.ChangeSprite(raw, 'icons', '', 'bag')");
            // Until the atlas loads, the Image shows a placeholder sprite named SpriteProxy, and
            // the RawImage shows the same texture.
            Assert.Equal("SpriteProxy", img.sprite.name);
            Assert.Same(img.sprite.texture, raw.texture);
            Assert.True(GameHost.StepUntil(() => img.sprite.name == "shield", 60));
            lua.doString("atlas = daldarel.res.ResMgr.GetCommonAsset('texturepack/icons/icons') A.ChangeSprite(img, 'icons', 'sword', 'bag')");
            // With the atlas loaded the switch to sword takes effect at once, with no step.
            Assert.Same(lua.doString("return atlas:GetSpr('sword')"), img.sprite);
            Assert.Equal("icons", raw.texture.name);
            Assert.Same(lua.doString("return atlas:GetTex()"), raw.texture);
            lua.doString("A.UnloadCategory('bag')");
            // Releasing the category lets the atlas unload within 10 steps.
            Assert.True(GameHost.StepUntil(() => !ResMgr.IsAssetLoaded("texturepack/icons/icons"), 10));
            // shown again, the atlas outlives GC; once its images are gone GC lets it go
            lua.doString("A.ChangeSprite(img, 'icons', 'sword', 'bag') A.ChangeSprite(raw, 'icons', '', 'bag')");
            Assert.True(GameHost.StepUntil(() => img.sprite.name == "sword", 60));
            lua.doString("A.GC(-1)");
            GameHost.Step(5);
            // GC leaves the atlas while images still show it.
            Assert.True(ResMgr.IsAssetLoaded("texturepack/icons/icons"));
            Object.Destroy(img.gameObject); Object.Destroy(raw.gameObject);
            GameHost.Step(1);
            // Once its images are gone, two GC calls let the atlas go.
            lua.doString("A.GC(-1) A.GC(-1)");
            Assert.True(GameHost.StepUntil(() => !ResMgr.IsAssetLoaded("texturepack/icons/icons"), 10));
        }

        [Fact]
        public void ImageLoadersShowWebImagesAndCacheThemAsPng()
        {
            // A unique temporary folder serves as the web site.
            var site = Path.Combine(Path.GetTempPath(), "res-img-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(site);
            // A 3×2 PNG; its width is checked later.
            var png = new Texture2D(3, 2).EncodeToPNG();
            File.WriteAllBytes(Path.Combine(site, "a.png"), png);
            File.WriteAllBytes(Path.Combine(site, "b.png"), png);
            File.WriteAllText(Path.Combine(site, "note.txt"), "not an image");
            // Serves the folder on port 8071.
            GameHost.StartPatchServer(site, 8071);
            try
            {
                StartLuaMain();
                string Url(string f) => "http://127.0.0.1:8071/" + f;
                string Cache(string url)
                {
                    // Cache file: the MD5 of the UTF-8 URL as 32 upper-case hex digits, filed
                    // under folders made of digits 28–29 and 30–31; a hash ending A1B2 goes to
                    // imgCache/A1/B2/<hash>.
                    var h = System.BitConverter.ToString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(url))).Replace("-", "");
                    return Path.Combine(Application.temporaryCachePath, "imgCache", h.Substring(28, 2), h.Substring(30, 2), h);
                }
                var imgs = Enumerable.Range(0, 4).Select(i => new GameObject("img" + i).AddComponent<Game.UI.ImageWrapper>()).ToArray();
                // LoadImage2 takes a category; a.png is asked for twice, by both loaders.
                imgs[0].LoadImage2(Url("a.png"), "friends");
                imgs[1].LoadImage2(Url("b.png"), "friends");
                imgs[2].LoadImage(Url("a.png"));
                Assert.True(GameHost.StepUntil(() => imgs.Take(3).All(i => i.sprite != null), 300));
                Assert.Equal(3, imgs[0].TexWidth);
                // Each URL was cached once, under its own path.
                Assert.True(File.Exists(Cache(Url("a.png"))) && File.Exists(Cache(Url("b.png"))));
                // not an image: no sprite, and the URL is not left "loading" (a later load of it is served)
                imgs[3].LoadImage2(Url("note.txt"), "friends");
                imgs[2].LoadImage(Url("note.txt"));
                // The condition is never true, so this just runs 60 steps; its result is ignored.
                GameHost.StepUntil(() => false, 60);
                Assert.Null(imgs[3].sprite);
                Directory.CreateDirectory(Path.GetDirectoryName(Cache(Url("note.txt"))));
                // A valid PNG placed at note.txt's cache path: a later request is served from it,
                // which shows the URL was not left marked as loading.
                File.WriteAllBytes(Cache(Url("note.txt")), png);
                imgs[3].LoadImage2(Url("note.txt"), "friends");
                // Cleared so the next wait sees the new sprite rather than the old one.
                imgs[2].sprite = null;
                imgs[2].LoadImage(Url("note.txt"));
                Assert.True(GameHost.StepUntil(() => imgs[3].sprite != null && imgs[2].sprite != null, 60));
            }
            finally { GameHost.StopPatchServer(); }
        }
    }
}
