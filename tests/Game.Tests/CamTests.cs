// Camera and effects jobs: components on GameObjects, frames stepped, state read from the engine stand-in.
using System.IO;
using daldarel;
using daldarel.res;
using UnityEngine;
using Xunit;
using static daldarel.res.ABConfig;

namespace Game.Tests
{
    /// <summary>
    /// Each test builds its scene from GameObjects and components, advances frames with
    /// GameHost.Step or with GameHost.StepUntil (a condition and a frame limit), and then reads the
    /// result from transforms, cameras and EventCenter lists.
    /// </summary>
    public class CamTests
    {
        // Assets the code asks ResMgr for: one patch bundle listing them, loaded through ResMgr.LoadSync.
        static void Assets(params string[] pathsWithExt)
        {
            // One ABResBase per asset, keyed by the path without its extension, all in bundle 901,
            // which is the index the first node below gets.
            var res = new ABResBase[pathsWithExt.Length];
            for (int i = 0; i < res.Length; i++)
                res[i] = new ABResBase { path = Path.ChangeExtension(pathsWithExt[i], null), ext = Path.GetExtension(pathsWithExt[i]), bundle = 901 };
            // The camera bundle comes first, so IndexOf gives it 901 and gives the shader and font
            // bundles 902 and 903; none depends on another.
            var ab = new[] { "cam.ab", shaderBundleName, fontBundleName };
            DaldarelGlobal.abCfg = new ABResConfig { nodes = System.Array.ConvertAll(ab, n => new ABNodeBase { name = n, idx = 901 + System.Array.IndexOf(ab, n), hash = "h", depends = new int[0] }), assets = res };
            Directory.CreateDirectory(PatchPath);
            foreach (var n in ab)
            {
                // Only the camera bundle's patch file lists assets, each as "Assets/Resources/"
                // plus the path with its extension; the shader and font bundles get empty files.
                File.WriteAllLines(Path.Combine(PatchPath, n), n == "cam.ab" ? System.Array.ConvertAll(pathsWithExt, p => "Assets/Resources/" + p) : new string[0]);
                ABFileManagerPatch.Instance.AddBundle(n, "h");
            }
            new GameObject("ResLoader").AddComponent<ResLoader>();
            // Clearing Inited makes Init run again over the config just written, instead of
            // keeping what an earlier test set up.
            ResMgr.Inited = false;
            ResMgr.Init();
            // Each asset is loaded synchronously so a test can fetch it from ResMgr at once, as
            // the cut-scene test does with its clip.
            foreach (var r in res) ResMgr.LoadSync(r.path);
        }

        static GameObject Go(string name, Transform parent = null, params System.Type[] types)
        {
            var go = new GameObject(name, types);
            // SetParent with false keeps the child's local transform, so local positions set later
            // are relative to the parent.
            if (parent != null) go.transform.SetParent(parent, false);
            return go;
        }

        static CameraFollow MainCamera()
        {
            var cam = Go("Main Camera", null, typeof(Camera), typeof(Kino.Bokeh), typeof(CameraFollow));
            // The tag lets lookups by tag find this camera as the main camera.
            cam.tag = "MainCamera";
            return cam.GetComponent<CameraFollow>();
        }

        /// <summary>
        /// Vectors are compared by the length of their difference, and both go into the failure
        /// message.
        /// </summary>
        static void Near(Vector3 want, Vector3 got, float eps = 0.01f) => Assert.True((want - got).magnitude < eps, $"{want} != {got}");

        // The demo player starts the camera (its Start runs before the camera's), walks on W; ActEventInterface replays its clip; walking into
        // a camera zone of a level's view (its collider, the player's listener) sets the view; a rotation of 0 is the default 180.
        [Fact]
        public void CameraFollowsThePlayerAndTakesTriggerZonesAndFovTweens()
        {
            var lua = ResTests.StartLuaMain();
            // The scene file holds one object, Zone, with a trigger BoxCollider and a
            // CameraFollowTrigger whose view sets far plane 300, distance 30, field of view 50 and
            // slant 60.
            File.WriteAllText(Path.Combine(Application.dataPath, "Scenes", "Battle.unity"), "Zone: UnityEngine.BoxCollider {isTrigger=true}, daldarel.CameraFollowTrigger "
                + "{info.farClipPlane=300; info.distance=30; info.fov=50; info.slantAngle=60}");
            lua.doString("daldarel.res.ResMgr.LoadLevelAsync(1, 'Battle', true)");
            // The level loads asynchronously, so the test steps until Zone exists, for at most 60
            // frames.
            Assert.True(GameHost.StepUntil(() => GameObject.Find("Zone") != null, 60));
            var player = Go("Player", null, typeof(Animation), typeof(PlayerController), typeof(ActEventInterface), typeof(CharacterController), typeof(UnityEventListener));
            player.transform.position = new Vector3(0, 0, -3);
            var pc = player.GetComponent<PlayerController>();
            // The controller's animation and transform fields are filled by hand, and
            // ActEventInterface gets the controller it reports to.
            pc.mAnimation = player.GetComponent<Animation>(); pc.mTransform = player.transform;
            player.GetComponent<ActEventInterface>().mController = pc;
            foreach (var n in new[] { "_idle", "_run" })
            {
                var clip = new AnimationClip { name = n, length = 0.2f };
                clip.AddEvent(new AnimationEvent { time = 0.1f, functionName = "OnClipEnd" }); // ActEventInterface replays the clip
                pc.mAnimation.AddClip(clip, n);
            }
            var cf = MainCamera();
            var cam = cf.GetComponent<Camera>();
            // Offset of the default view from its pivot: rotation 180, slant 40, distance 25,
            // lifted 1.8; with the player at (0, 0, -3), the camera is expected at that point plus
            // this offset.
            var behind = Quaternion.Euler(40, 180, 0) * new Vector3(0, 0, -25) + new Vector3(0, 1.8f, 0);
            GameHost.Step(1);
            Assert.Same(player.transform, cf.cameraPivot);
            Near(player.transform.position + behind, cf.transform.position);
            Assert.True(pc.mAnimation.IsPlaying("_idle"));

            Input.SetKey(KeyCode.W, true);
            GameHost.Step(10);
            // Ten frames of W move the player along +z from -3 past -2, and the camera keeps the
            // same offset while the run clip plays.
            Assert.True(player.transform.position.z > -2f);
            Assert.True(pc.mAnimation.IsPlaying("_run"));
            Near(player.transform.position + behind, cf.transform.position);
            // The far plane becomes 300 only once the player is inside Zone, which the test waits
            // for during at most 30 frames.
            Assert.True(GameHost.StepUntil(() => cam.farClipPlane == 300, 30)); // in the zone
            Input.SetKey(KeyCode.W, false);
            Assert.Equal(50, cam.fieldOfView);
            // Sixty frames let the camera ease to the zone's view, rotation 180, slant 60,
            // distance 30, to within 0.2.
            GameHost.Step(60);
            Near(new Vector3(180, 60, 30), cf.GetCameraInfo(), 0.2f);

            cf.BeginFovChange(60, 1f);
            GameHost.Step(15);
            // A 1 s tween from 50 to 60: after 15 frames it is expected near midway (53..57), and
            // 30 frames later at 60 within half a degree.
            Assert.InRange(cam.fieldOfView, 53, 57);
            GameHost.Step(30);
            Assert.InRange(cam.fieldOfView, 59.5f, 60.5f);
        }

        static GameObject CamPrefab(bool camIC)
        {
            var root = Go("CamAnim");
            var camRoot = Go("CamRoot", root.transform, typeof(Animation));
            Go("CamActor", camRoot.transform).transform.localPosition = new Vector3(0, 0, 2);
            if (camIC) Go("CamIC", root.transform).transform.localPosition = new Vector3(0, 5, 0);
            return root;
        }

        // Cut-scenes: the camera rides the prefab's animation and sends its end event, also when it was asked to ease in;
        // an actor of an earlier cut-scene is left where the game put it.
        [Fact]
        public void CutScenesPlayTheirClipAndSendTheirEndEvent()
        {
            GameHost.Boot();
            Assets("camera/cut.anim");
            // Shortening the clip to 0.5 keeps its end event inside the 30-frame wait.
            ResMgr.GetAnimClip("camera/cut").length = 0.5f;
            var cf = MainCamera();
            var player = Go("Player");
            cf.InitWithPlayer(player.transform, false);
            GameHost.Step(1);
            var home = cf.transform.position;
            var actor = Go("Actor");
            var a = CamPrefab(false);
            cf.PlayAnim(actor, a, "camera/cut", null, 0, 0);
            GameHost.Step(2);
            // While the clip plays, the camera is a child of CamRoot and the actor sits on
            // CamActor, two units in front of it.
            Assert.Same(a.transform.Find("CamRoot"), cf.transform.parent);
            Near(a.transform.Find("CamRoot/CamActor").position, actor.transform.position);
            Assert.True(GameHost.StepUntil(() => EventCenter.animEndEvents.Contains(a.GetInstanceID()), 30));
            // After the end event the camera is unparented and back at the position it had before
            // the cut-scene.
            Assert.Null(cf.transform.parent);
            Near(home, cf.transform.position);

            // The actor is moved away; the next cut-scenes are played on the player, so the actor
            // is expected to stay at (50, 0, 0).
            actor.transform.position = new Vector3(50, 0, 0);
            foreach (var smooth in new[] { 0f, 0.3f })
            {
                // This prefab has a CamIC child five units up; smoothing of 0 and of 0.3 must each
                // still end with the event.
                var b = CamPrefab(true);
                cf.PlayAnimWithPos(10, 0, 0, 90, b, "camera/cut", player, 1, smooth, false);
                GameHost.Step(2);
                Assert.Same(b.transform.Find("CamRoot"), cf.transform.parent);
                Assert.True(GameHost.StepUntil(() => EventCenter.animEndEvents.Contains(b.GetInstanceID()), 30));
                Near(new Vector3(50, 0, 0), actor.transform.position);
            }
        }

        // Scene render scale: the UI camera draws the scaled scene once, whatever the scale was before; a scale out of (0, 1] is ignored.
        [Fact]
        public void ResolutionMgrDrawsTheScaledSceneOnceOnTheUICamera()
        {
            GameHost.Boot();
            Assets("materials/sceneui.mat");
            var main = Go("Main Camera", null, typeof(Camera)).GetComponent<Camera>();
            ResMgr.UICam = Go("UICam", null, typeof(Camera)).GetComponent<Camera>();
            // Init runs after both cameras exist, since the scaled scene is drawn on ResMgr.UICam.
            ResolutionMgr.Init();
            var ev = UnityEngine.Rendering.CameraEvent.AfterImageEffects;
            // The width is scale times the screen width: 0.5 gives 640 and 0.75 gives 960, so the
            // screen is 1280 wide; scale 2 is out of range and leaves 960.
            foreach (var (scale, width) in new[] { (0.5f, 640), (0.75f, 960), (2f, 960) })
            {
                ResolutionMgr.SetSceneResolution(scale);
                // Each call replaces the command buffer instead of adding another, so one buffer
                // with one command remains.
                Assert.Single(ResMgr.UICam.GetCommandBuffers(ev));
                Assert.Single(ResMgr.UICam.GetCommandBuffers(ev)[0].commands);
                Assert.Equal(width, main.targetTexture.width);
            }
            // At scale 1 the scene is drawn directly: the command buffer and the main camera's
            // target texture are both gone.
            ResolutionMgr.SetSceneResolution(1);
            Assert.Empty(ResMgr.UICam.GetCommandBuffers(ev));
            Assert.Null(main.targetTexture);
        }

        // The bliter copies the scaler's target on the scene camera's render; the block rect clamps positions into its turned rectangle.
        [Fact]
        public void SceneCameraBliterCopiesTheScalersTargetAndBlockRectClamps()
        {
            GameHost.Boot();
            var scaler = Go("Scaler", null, typeof(SceneCamRenderScaler)).GetComponent<SceneCamRenderScaler>();
            scaler.sceneCameTarget = new RenderTexture(4, 4, 0);
            var cam = Go("Blt", null, typeof(Camera), typeof(SceneCameraBliter));
            // The bliter's object is inactive right after creation, so the test switches it on
            // before rendering.
            Assert.False(cam.activeSelf);
            cam.SetActive(true);
            var c = cam.GetComponent<Camera>();
            c.targetTexture = new RenderTexture(4, 4, 0);
            c.Render();
            // Rendering the camera makes the bliter set point filtering on the scaler's target.
            Assert.Equal(FilterMode.Point, scaler.sceneCameTarget.filterMode);

            var rect = Go("Rect");
            rect.transform.position = new Vector3(10, 0, 0);
            // Turned 90 degrees about y, the rect's local x runs along world -z and its local z
            // along world x.
            rect.transform.rotation = Quaternion.Euler(0, 90, 0);
            var block = rect.AddComponent<SceneCameraBlockRect>();
            // Size is private, so it is set by reflection; Refresh then takes it up.
            typeof(SceneCameraBlockRect).GetField("Size", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(block, new Vector2(4, 2));
            block.Refresh();
            // (20, 3, 9) lies at local x -9, z 10 from the centre; half sizes 2 and 1 clamp it to
            // x -2, z 1, which is world (11, 3, 2), with y untouched.
            Near(new Vector3(11, 3, 2), block.Clamp(new Vector3(20, 3, 9)));
            // (10.5, 0, -1) lies at local x 1, z 0.5, inside the rectangle, so it comes back
            // unchanged.
            Near(new Vector3(10.5f, 0, -1), block.Clamp(new Vector3(10.5f, 0, -1)));
        }

        // Quality: a scene object shows at or above its level, also when the player changes the quality later.
        [Fact]
        public void SceneQualityCtrlFollowsQualityChanges()
        {
            GameHost.Boot();
            // Quality is 1 before the component is added, and the object is expected hidden as
            // soon as it is added, with no frame stepped.
            DaldarelGlobal.SetPictureQuality(1);
            var go = new GameObject("Grass");
            go.AddComponent<SceneQualityCtrl>().hideQualityLevel = 2;
            Assert.False(go.activeSelf);
            // Raising quality to 3 shows the object and dropping to 0 hides it again, both without
            // stepping a frame.
            DaldarelGlobal.SetPictureQuality(3);
            Assert.True(go.activeSelf);
            DaldarelGlobal.SetPictureQuality(0);
            Assert.False(go.activeSelf);
        }
    }
}
