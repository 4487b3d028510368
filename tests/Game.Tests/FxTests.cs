// Effects and the rest of the camera jobs, through the game's components and the engine stand-in's state.
using System.IO;
using daldarel;
using daldarel.res;
using UnityEngine;
using Xunit;
using U = UnityEngine.UI;
using static daldarel.res.ABConfig;
using BF = System.Reflection.BindingFlags;

namespace Game.Tests;

/// <summary>
/// Each test boots the host, builds objects, steps frames and checks transforms, renderers,
/// property blocks or EventCenter lists; several reach private fields by reflection.
/// </summary>
public class FxTests
{
    // A material shipped in a patch bundle and loaded through ResMgr (as in CamTests).
    static void Mat(string path, string shader = null)
    {
        // Same layout as the camera tests' asset helper: fx.ab at 901 holds the one material, and
        // the shader and font bundles get empty patch files.
        var ab = new[] { "fx.ab", shaderBundleName, fontBundleName };
        DaldarelGlobal.abCfg = new ABResConfig { nodes = System.Array.ConvertAll(ab, n => new ABNodeBase { name = n, idx = 901 + System.Array.IndexOf(ab, n), hash = "h", depends = new int[0] }), assets = new[] { new ABResBase { path = path, ext = ".mat", bundle = 901 } } };
        Directory.CreateDirectory(PatchPath);
        foreach (var n in ab) { File.WriteAllText(Path.Combine(PatchPath, n), n == "fx.ab" ? "Assets/Resources/" + path + ".mat" : ""); ABFileManagerPatch.Instance.AddBundle(n, "h"); }
        new GameObject("ResLoader").AddComponent<ResLoader>();
        // Inited is cleared so Init reads the new config; the material is then loaded
        // synchronously.
        ResMgr.Inited = false; ResMgr.Init(); ResMgr.LoadSync(path);
        // With a shader name given, the loaded material's shader is swapped for it, so a test can
        // tell that material apart by its shader name.
        if (shader != null) ResMgr.GetMaterial(path).shader = Shader.Find(shader);
    }

    /// <summary>
    /// The parent may be null; SetParent with false keeps local values, so local positions are
    /// relative to the parent.
    /// </summary>
    static GameObject Go(string name, Transform parent = null, params System.Type[] types)
    { var go = new GameObject(name, types); go.transform.SetParent(parent, false); return go; }

    /// <summary>
    /// A child renderer with one new material per shader name, in the given order, so a test can
    /// read back which shaders it holds.
    /// </summary>
    static MeshRenderer Part(Transform role, string name, params string[] shaders)
    { var r = Go(name, role, typeof(MeshRenderer)).GetComponent<MeshRenderer>(); r.sharedMaterials = System.Array.ConvertAll(shaders, s => new Material(Shader.Find(s))); return r; }

    /// <summary>
    /// Reads a float from the renderer's current property block, where these effects write their
    /// values.
    /// </summary>
    static float Block(Renderer r, string key) { var b = new MaterialPropertyBlock(); r.GetPropertyBlock(b); return b.GetFloat(key); }

    /// <summary>
    /// Duration and start lifetime are both half of life, so a non-looping system emits for life/2
    /// and its last particles die near life; with 0.4 it ends by about 0.4 s.
    /// </summary>
    static ParticleSystem Ps(string name, Transform parent, float life, bool loop = false)
    { var ps = Go(name, parent, typeof(ParticleSystem)).GetComponent<ParticleSystem>(); var m = ps.main; m.loop = loop; m.duration = life / 2; m.startLifetime = life / 2; return ps; }

    static void Near(Vector3 want, Vector3 got, float eps = 0.01f) => Assert.True((want - got).magnitude < eps, $"{want} != {got}");

    // X-ray goes in front; hit flash and armour pulse move the property blocks and give them back; x-ray restores.
    [Fact]
    public void MaterialEffectsMoveThePropertyBlocksAndXRayRestores()
    {
        GameHost.Boot();
        Mat("fx/xray", "FX/XRay");
        var role = Go("Role");
        var body = Part(role.transform, "Body", "Role/Body");
        var head = Part(role.transform, "Head", "FX/XRay");
        var weapon = Part(role.transform, "Weapon", "Role/Weapon");
        var mgr = role.AddComponent<A2MaterialEffectMgr>();
        mgr.BindRender();
        // Init with the material loaded above puts the x-ray material in front of the body's own,
        // two materials in all.
        mgr.Init(true, "_me", "fx/xray");
        Assert.Equal(new[] { "FX/XRay", "Role/Body" }, System.Array.ConvertAll(body.sharedMaterials, m => m.shader.name));
        // Head and weapon keep a single material each: the product of two lengths is 1 only when
        // both are 1.
        Assert.Equal(1, head.sharedMaterials.Length * weapon.sharedMaterials.Length);

        // 0.2 is the resting value the hit flash is expected to come back to.
        mgr.SetFloat("_Falloff_range", 0.2f);
        var hit = role.AddComponent<A2HitEffect>();
        hit.Init("_Falloff_range", 1f, 0.2f, 0.2f, 0.1f); hit.ShowHit();
        GameHost.Step(3);
        // Three frames in, the value is rising from 0.2 toward its peak of 1; five frames later it
        // is at 1, and ten after that back at 0.2.
        Assert.InRange(Block(weapon, "_Falloff_range"), 0.4f, 0.8f);
        GameHost.Step(5);
        Assert.Equal(1f, Block(body, "_Falloff_range"));
        GameHost.Step(10);
        Assert.Equal(0.2f, Block(body, "_Falloff_range"));

        var bati = role.AddComponent<A2BaTiEffect>();
        bati.Init("_Soft", 1f, 0.1f, 0.1f); bati.ShowBaTi();
        var seen = new System.Collections.Generic.List<float>();
        for (int i = 0; i < 12; i++) { GameHost.Step(1); seen.Add(Block(head, "_Soft")); }
        // Over 12 frames the value must swing both ways, with at least two samples above 0.6 and
        // two below 0.4.
        Assert.True(seen.FindAll(v => v > 0.6f).Count >= 2 && seen.FindAll(v => v < 0.4f).Count >= 2); // pulses
        bati.Reset();
        Assert.Equal(0f, Block(head, "_Soft"));

        mgr.SetMatEffect("fx/missing"); // no such material
        // An unknown material leaves the body's two materials as they were.
        Assert.Equal(2, body.sharedMaterials.Length);
        mgr.RestoreXRayEffect();
        // Restoring takes the x-ray material off the body again, while the head's x-ray shader,
        // which was its own, stays.
        Assert.Equal(new[] { "Role/Body" }, System.Array.ConvertAll(body.sharedMaterials, m => m.shader.name));
        Assert.Equal("FX/XRay", head.sharedMaterial.shader.name);
    }

    // Shakes move the registered cameras and put them back; the UI camera moves by guiMod; no steps: no shake.
    [Fact]
    public void CameraShakeMovesRegisteredCamerasAndPutsThemBack()
    {
        GameHost.Boot();
        // One CameraShake object; the cameras carrying a CameraShakePlugin are expected in its
        // cameras list.
        Go("Shake", null, typeof(CameraShake));
        var cam = Go("Main Camera", null, typeof(Camera), typeof(CameraShakePlugin));
        // home keeps the camera's start position to compare against later.
        var home = cam.transform.position = new Vector3(0, 5, -10);
        var ui = Go("UICam", null, typeof(Camera), typeof(CameraShakePlugin));
        ResMgr.UICam = ui.GetComponent<Camera>();

        // A first argument of 0 is expected to give no movement at all over three frames.
        CameraShake.Shake(0, Vector3.one, Vector3.zero, 1, 10, 0.2f, 0, false);
        GameHost.Step(3);
        Near(home, cam.transform.position);

        // A shake with 4 steps must move the camera at least 0.05 and at most about 1 from home
        // during the next 12 frames.
        CameraShake.Shake(4, Vector3.one, new Vector3(0, 0, 10), 1, 10, 0.2f, 0, false);
        var far = 0f;
        for (int i = 0; i < 12; i++) { GameHost.Step(1); far = Mathf.Max(far, (cam.transform.position - home).magnitude); }
        Assert.InRange(far, 0.05f, 1.01f);
        // The UI camera, at the origin, is expected not to move during this shake.
        Near(Vector3.zero, ui.transform.position);
        // Ten more frames end the shake, and position and rotation are expected back where they
        // started.
        GameHost.Step(10);
        Near(home, cam.transform.position);
        Assert.True(Quaternion.Angle(Quaternion.identity, cam.transform.rotation) < 0.01f);

        // Destroying the UI camera removes its plugin from the list, leaving only the main camera.
        Object.Destroy(ui); GameHost.Step(1);
        Assert.Single(CameraShake.instance.cameras);
    }

    // Capture blurs the main view, sends its events, goes quiet; a released texture is not applied.
    [Fact]
    public void CameraCaptureCtrlBlursTheMainViewAndSendsItsEvents()
    {
        GameHost.Boot();
        Mat("materials/imgeffectblur"); // a blank material: its blank shader is supported
        // The capture camera is expected to take the main camera's position, checked below.
        Go("Main Camera", null, typeof(Camera)).transform.position = new Vector3(1, 2, 3);
        var cap = Go("Capture", null, typeof(Camera), typeof(CameraCaptureCtrl)).GetComponent<CameraCaptureCtrl>();
        // Earlier events are cleared so the list holds only this test's.
        EventCenter.cameraEvents.Clear();

        // One capture sends one done event and switches its own object off within three frames.
        Assert.True(cap.DoCaptureAndBlur());
        GameHost.Step(3);
        Assert.False(cap.gameObject.activeSelf);
        Assert.Equal(new[] { "CaptureBlurDone" }, EventCenter.cameraEvents.ToArray());
        Near(new Vector3(1, 2, 3), cap.transform.position);
        var img = new GameObject("Img").AddComponent<U.RawImage>();
        // ApplyCaptureTex hands the capture's own target texture to the image.
        cap.ApplyCaptureTex(img);
        Assert.Same(cap.captureTarget, img.texture);

        // TriggerLoadMtl starts a second capture that adds a second done event and leaves the
        // object off again.
        Assert.True(cap.TriggerLoadMtl());
        GameHost.Step(2);
        Assert.Equal(2, EventCenter.cameraEvents.FindAll(e => e == "CaptureBlurDone").Count);
        Assert.False(cap.gameObject.activeSelf);

        var shown = img.texture;
        // After release, applying again leaves the earlier texture on the image.
        cap.ReleaseCapturedTex(); cap.ApplyCaptureTex(img);
        Assert.Same(shown, img.texture);
    }

    // The effect ends with its particles and mesh animations (or the proxy's life); freed once, pooled, reused.
    [Fact]
    public void EffectProxyPoolEndsEffectsAndRecyclesProxies()
    {
        GameHost.Boot();
        // The pool is emptied so the Create below makes a new proxy, and the later Create can be
        // checked to give back the same one.
        EffectProxy.Clear();
        EventCenter.psEndEvents.Clear();
        var hand = Go("Hand");
        // Not looping, with a 5 s life, longer than the effect's own parts.
        var proxy = EffectProxy.Create(false, 5f);
        var ep = proxy.GetComponent<EffectProxy>();
        proxy.transform.SetParent(hand.transform, false);
        proxy.transform.localPosition = Vector3.up;
        var fx = Go("FX");
        Ps("Sparks", fx.transform, 0.4f);
        Go("Mesh", fx.transform, typeof(NoPSEffectControl)).GetComponent<NoPSEffectControl>().lifeTime = 0.6f;
        // SetFXObj puts the effect under the proxy's parent, at the proxy's local position.
        ep.SetFXObj(fx);
        Assert.Same(hand.transform, fx.transform.parent);
        Near(Vector3.up, fx.transform.localPosition);

        // The sparks end near 0.4 s and the mesh after 0.6 s; the end event must wait for the
        // later of the two.
        GameHost.Step(12); // sparks gone, mesh animation still runs
        Assert.Empty(EventCenter.psEndEvents);
        Assert.True(GameHost.StepUntil(() => EventCenter.psEndEvents.Contains(proxy), 15));

        // Freeing twice must count once: afterwards the list holds the effect a single time.
        ep.Free(); ep.Free();
        Assert.Equal(new[] { fx }, EventCenter.psEndEvents.ToArray());
        // Effect, proxy and the component's active flag are all off after Free.
        Assert.False(fx.activeSelf || proxy.activeSelf || ep.IsActive());
        // Create returns the same pooled proxy, active again, now with a 0.2 s life.
        Assert.True(EffectProxy.Create(false, 0.2f) == proxy && proxy.activeSelf);

        EventCenter.psEndEvents.Clear();
        var loop = Go("Loop");
        var smoke = Ps("Smoke", loop.transform, 1f, true);
        // Trails on and half a second simulated leave particles behind, as earlier use of an
        // effect would.
        var trails = smoke.trails; trails.enabled = true;
        smoke.Simulate(0.5f); // left from its last use: trails are cleared
        Assert.True(smoke.particleCount > 0);
        ep.SetFXObj(loop);
        Assert.Equal(0, smoke.particleCount);
        // The looping smoke never ends on its own, so the proxy's 0.2 s life ends it, within 10
        // frames.
        Assert.True(GameHost.StepUntil(() => EventCenter.psEndEvents.Contains(proxy), 10));
    }

    // From Lua: a proxy taken from the pool holds an effect, is given back (the effect hidden) and comes out again.
    [Fact]
    public void EffectProxyPoolFromLua()
    {
        var lua = ResTests.StartLuaMain();
        // Four values joined by |: active while holding an effect, inactive after Free, the effect
        // hidden, and the same object handed out again.
        Assert.Equal("true|false|false|true", lua.doString(@"local go = daldarel.EffectProxy.Create(false, 5)
local ep, fx = go:GetComponent('daldarel.EffectProxy'), UnityEngine.GameObject.Create('FX')
ep:SetFXObj(fx)
local held = ep:IsActive()
ep:Free()
return table.concat({tostring(held), tostring(ep:IsActive()), tostring(fx.activeSelf), tostring(daldarel.EffectProxy.Create(false, 5) == go)}, '|')"));
    }

    // Replay: a quality level switches off its particle layers, a lower one restores them; animations replay.
    [Fact]
    public void EffectReplaySwitchesParticleLayersByLevel()
    {
        GameHost.Boot();
        var fx = Go("FX");
        // fx is built inactive so EffectReplay's enabling runs only after its level and layers are
        // set.
        fx.SetActive(false);
        ParticleSystem p1 = Ps("L1", fx.transform, 1f, true), p2 = Ps("L2", fx.transform, 1f, true);
        var anim = Go("Anim", fx.transform, typeof(Animation)).GetComponent<Animation>();
        anim.AddClip(anim.clip = new AnimationClip { name = "spin", length = 1 }, "spin");
        anim.enabled = false;
        var rep = fx.AddComponent<EffectReplay>();
        // particleSystem_1 and particleSystem_2 are the two layers; level 1 is expected to switch
        // the first off and keep the second.
        rep.particleSystem_1 = new[] { p1 }; rep.particleSystem_2 = new[] { p2 }; rep.level = 1;
        fx.SetActive(true);
        // Switching fx on enables and plays the animation that was disabled.
        Assert.True(anim.enabled && anim.isPlaying);
        GameHost.Step(5);
        Assert.False(p1.emission.enabled || p1.particleCount > 0);
        Assert.True(p2.emission.enabled && p2.particleCount > 0);

        // Off and on again at level 0 brings the first layer's emission back and plays it.
        fx.SetActive(false); rep.level = 0; fx.SetActive(true);
        Assert.True(p1.emission.enabled && p1.isPlaying);
        // reused by an effect proxy of level 1: the replay starts at that level
        fx.SetActive(false);
        var ep = EffectProxy.Create(false, 5f).GetComponent<EffectProxy>();
        // The level is given to the proxy before the effect is handed over, and the replay takes
        // it on.
        ep.SetEffectLevel(1);
        ep.SetFXObj(fx);
        Assert.False(p1.emission.enabled);
    }

    /// <summary>
    /// Sets a public or private instance field by name, for fields the tests cannot reach
    /// otherwise.
    /// </summary>
    static void Set(object o, string field, object v) => o.GetType().GetField(field, BF.NonPublic | BF.Public | BF.Instance).SetValue(o, v);

    static MeshRenderer Cube(string name, Transform parent, Vector3 pos, Material mat, int verts = 8)
    {
        var go = Go(name, parent, typeof(MeshFilter), typeof(MeshRenderer));
        go.transform.position = pos;
        // An empty mesh of verts vertices with one triangle; cubes differ only in position,
        // material and this vertex count, 8 by default and 70000 for the big one.
        go.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new Vector3[verts], uv = new Vector2[verts], uv2 = new Vector2[verts], triangles = new[] { 0, 1, 2 } };
        var r = go.GetComponent<MeshRenderer>(); r.sharedMaterial = mat; return r;
    }

    // Meshes under the dynamic root combine by material near the player (a huge one alone), given back far off.
    [Fact]
    public void StaticBanchProxyCombinesMeshesAroundThePlayerWithDymMeshCombiner()
    {
        GameHost.Boot();
        var player = Go("Player");
        var cf = Go("Main Camera", null, typeof(Camera), typeof(Kino.Bokeh), typeof(CameraFollow)).GetComponent<CameraFollow>();
        cf.InitWithPlayer(player.transform, false);
        // useDymMeshCombiner and DymRootName are static settings, here naming SceneDym as the
        // dynamic root.
        DaldarelGlobal.useDymMeshCombiner = true;
        DaldarelGlobal.DymRootName = new System.Collections.Generic.List<string> { "SceneDym" };
        var root = Go("SceneDym");
        Material stone = new Material(Shader.Find("Scene/Stone")), wood = new Material(Shader.Find("Scene/Wood"));
        var t = root.transform;
        // near holds three stone cubes around the player at the origin, the big one with 70000
        // vertices; lone is the only wood cube; far holds two stone cubes about 200 units away.
        var near = new[] { Cube("a", t, new Vector3(1, 0, 1), stone), Cube("b", t, new Vector3(5, 0, 2), stone), Cube("big", t, new Vector3(3, 0, 3), stone, 70000) };
        var lone = Cube("c", t, new Vector3(2, 0, 2), wood);
        var far = new[] { Cube("d", t, new Vector3(200, 0, 1), stone), Cube("e", t, new Vector3(201, 0, 1), stone) };
        var loose = Go("Rock");
        var proxy = Go("Batches").AddComponent<daldarel.scene.StaticBanchProxy>();
        // loose is listed in a batch from outside the dynamic root, and near[0] is listed too.
        proxy.objs = new[] { new daldarel.scene.OneBanch { obj = new[] { loose, near[0].gameObject } } };
        GameHost.Step(10);
        // The batch marks loose static but not near[0], which stays with the dynamic combiner.
        Assert.True(loose.isStatic && !near[0].gameObject.isStatic);
        var area = GameObject.Find("Dym Root _Batches").transform.GetChild(0);
        Assert.Equal(2, area.childCount); // a+b, then big alone
        // Merged sources stop drawing; lone has no partner of its material and stays drawn, and
        // the far cubes are out of range.
        Assert.True(System.Array.TrueForAll(near, r => !r.enabled) && lone.enabled && System.Array.TrueForAll(far, r => r.enabled));

        // With the player at x 200 the roles swap: the near cubes are given back and drawn, the
        // far ones merged and hidden.
        player.transform.position = new Vector3(200, 0, 0);
        GameHost.Step(10);
        Assert.True(System.Array.TrueForAll(near, r => r.enabled) && System.Array.TrueForAll(far, r => !r.enabled));
    }

    // Delay shows its object after a time; DelayedDestroyController and AutoDestructParticleSystem remove theirs.
    [Fact]
    public void DelayAndAutoDestructTimersShowAndRemoveObjects()
    {
        GameHost.Boot();
        var late = Go("Late");
        // Delay hides its object from the first frame and shows it within 12 frames for a 0.3 s
        // delay.
        late.AddComponent<daldarel.ArtEffect.Delay>().delayTime = 0.3f;
        GameHost.Step(1);
        Assert.False(late.activeSelf);
        Assert.True(GameHost.StepUntil(() => late.activeSelf, 12));
        var doomed = Go("Doomed");
        doomed.AddComponent<daldarel.ArtEffect.DelayedDestroyController>().destroyDelay = 0.3f;
        // once ends near 0.3 s; loop never ends, so only once is expected to be destroyed.
        GameObject once = Ps("Once", null, 0.3f).gameObject, loop = Ps("Loop", null, 0.3f, true).gameObject;
        once.AddComponent<AutoDestructParticleSystem>(); loop.AddComponent<AutoDestructParticleSystem>();
        GameHost.Step(5);
        // A destroyed Unity object compares false: after 5 frames all three exist, after 15 more
        // doomed and once are gone.
        Assert.True(doomed && once);
        GameHost.Step(15);
        Assert.True(!doomed && !once && loop);
    }

    // Breaking: the whole hides, pieces fly from the hit, fade, the group goes; an unknown id breaks nothing.
    [Fact]
    public void DestructableGroupBreaksFadesAndRemovesItself()
    {
        GameHost.Boot();
        var group = Go("Crate", null, typeof(BoxCollider));
        // The group is built inactive so DestructableGroup has its Complete and Destructable parts
        // before it is switched on.
        group.SetActive(false);
        var whole = Go("Whole", group.transform);
        var broken = Go("Broken", group.transform);
        broken.AddComponent<DestructableObject>().fadingTime = 0.5f;
        var mat = new Material(Shader.Find("Scene/Crate"));
        var pieces = new Rigidbody[2];
        for (int i = 0; i < 2; i++)
        {
            // Pieces at x -0.3 and 0.3, either side of the hit point at the origin, kinematic and
            // hidden until the break.
            var piece = Cube("Piece" + i, broken.transform, new Vector3(i * 0.6f - 0.3f, 0, 0), mat);
            (pieces[i] = piece.gameObject.AddComponent<Rigidbody>()).isKinematic = true;
            piece.gameObject.SetActive(false);
        }
        var dg = group.AddComponent<DestructableGroup>();
        dg.Complete = whole; dg.Destructable = broken;
        group.SetActive(true);
        // An id that matches no group changes nothing.
        DestructableGroup.EnableDestruction(-12345, Vector3.zero);
        Assert.True(whole.activeSelf && !broken.activeSelf);
        // Groups are picked by their GameObject's instance id; the hit at the origin pushes each
        // piece away from it, the left one toward -x and the right one toward +x.
        DestructableGroup.EnableDestruction(group.GetInstanceID(), Vector3.zero);
        Assert.False(whole.activeSelf || group.GetComponent<Collider>().enabled);
        Assert.True(!pieces[0].isKinematic && pieces[0].velocity.x < 0 && pieces[1].velocity.x > 0);
        GameHost.Step(70);
        // After 70 frames a piece is partway through its 0.5 s fade.
        Assert.InRange(pieces[0].GetComponent<MeshRenderer>().sharedMaterial.GetFloat("_alpha"), 0.1f, 0.9f);
        Assert.Equal(0f, mat.GetFloat("_alpha")); // the pieces fade their own copies, not the shared material
        GameHost.Step(20);
        // Twenty frames later the group object is destroyed.
        Assert.False(group);
    }

    // SceneImage from Lua: each UI image gets the camera's texture in its own material; the default UI material stays clean.
    [Fact]
    public void SceneImageFromLuaShowsTheCameraTextureOnImages()
    {
        GameHost.Boot();
        // A Lua state is started and extended here, without the game's Lua start-up used by other
        // tests.
        new SLua.LuaSvr().init(null, null);
        LuaUtil.ExtLuaState(SLua.LuaSvr.mainState.L);
        var shot = Go("Shot", null, typeof(Camera)).AddComponent<daldarel.Misc.SceneImage>();
        shot.width = 64; shot.height = 32;
        var photos = new[] { Go("Photo1", null, typeof(U.Image)), Go("Photo2", null, typeof(U.Image)) };
        GameHost.Step(1);
        // Each image is found by name from Lua and passed to ApplySceneImage.
        SLua.LuaSvr.mainState.doString("local s = UnityEngine.GameObject.Find('Shot'):GetComponent('daldarel.Misc.SceneImage') for i = 1, 2 do s:ApplySceneImage(UnityEngine.GameObject.Find('Photo' .. i)) end");
        foreach (var p in photos)
            Assert.Same(shot.target, p.GetComponent<U.Image>().material.GetTexture("_MainTex"));
        Assert.Null(U.Graphic.defaultGraphicMaterial.GetTexture("_MainTex"));
    }

    // Camera permission asked from Lua (the WebCam authorisation here) or answered by the native side: 0 allows, anything
    // else denies; each answer is an event for Lua.
    [Fact]
    public void CameraPluginTakesPermissionAnswersAndSendsAnEvent()
    {
        GameHost.Boot();
        new SLua.LuaSvr().init(null, null);
        LuaUtil.ExtLuaState(SLua.LuaSvr.mainState.L);
        // Cleared so only this test's events are counted.
        EventCenter.camPermissionChangeEventList.Clear();
        var plugin = Go("CameraPlugin", null, typeof(CameraPlugin)).GetComponent<CameraPlugin>();
        // applyPermission is called from Lua; one frame later the state is ALLOW.
        SLua.LuaSvr.mainState.doString("UnityEngine.GameObject.Find('CameraPlugin'):GetComponent('CameraPlugin'):applyPermission()");
        GameHost.Step(1);
        Assert.Equal(CameraPlugin.PermissionState.ALLOW, plugin._permission);
        plugin.onPermissionChange("0");
        Assert.Equal(CameraPlugin.PermissionState.ALLOW, plugin._permission);
        plugin.onPermissionChange("-1");
        Assert.Equal(CameraPlugin.PermissionState.DENY, plugin._permission);
        // Three events: the answer to the request and the two native answers.
        Assert.Equal(3, EventCenter.camPermissionChangeEventList.Count);
    }

    // The player entering a mechanism starts its animator (and tells Lua); one without an animator switches off.
    [Fact]
    public void SceneMechanismStartsItsAnimatorWhenThePlayerEnters()
    {
        GameHost.Boot();
        EventCenter.UMsg.Clear();
        var door = Go("Door", null, typeof(BoxCollider), typeof(Animator));
        // The door's trigger collider and Animator; the Animator is expected disabled until the
        // player enters.
        door.GetComponent<BoxCollider>().isTrigger = true;
        var mech = door.AddComponent<SceneMechanismCtrl>();
        mech.animHost = door.GetComponent<Animator>();
        // broken has no animHost and switches its object off on the first frame.
        var broken = Go("Broken", null, typeof(SceneMechanismCtrl));
        var player = Go("Player", null, typeof(CharacterController), typeof(UnityEventListener));
        player.transform.position = new Vector3(5, 0, 0);
        GameHost.Step(1);
        Assert.False(mech.animHost.enabled || broken.activeSelf);
        // Moving five units to the origin takes the player's controller into the door's trigger.
        player.GetComponent<CharacterController>().Move(new Vector3(-5, 0, 0));
        GameHost.Step(1);
        // Entering enables the animator, and the mechanism's component disables itself.
        Assert.True(mech.animHost.enabled && !mech.enabled);
        // Four values: the player's id, 1 for enter, one parameter, and the door's id.
        Assert.Equal(new[] { player.GetInstanceID(), 1, 1, door.GetInstanceID() }, EventCenter.UMsg.ToArray());
    }

    // From Lua: an object moved into and out of a box trigger; its listener gives Lua trigger_enter then trigger_exit.
    [Fact]
    public void ObjectMovedFromLuaThroughABoxTriggerGivesLuaEnterThenExit()
    {
        var lua = ResTests.StartLuaMain();
        var zone = Go("Zone", null, typeof(BoxCollider), typeof(UnityEventListener));
        zone.GetComponent<BoxCollider>().isTrigger = true;
        // Only the walker moves; the zone's listener reports its own id first.
        var walker = Go("Walker", null, typeof(CharacterController));
        walker.transform.position = new Vector3(5, 0, 0);
        GameHost.Step(1);
        // SetPos from Lua puts the walker inside the box, and back out two frames later.
        lua.doString("UnityEngine.GameObject.Find('Walker'):SetPos(0, 0, 0)");
        GameHost.Step(2);
        lua.doString("UnityEngine.GameObject.Find('Walker'):SetPos(5, 0, 0)");
        GameHost.Step(1);
        int z = zone.GetInstanceID(), w = walker.GetInstanceID();
        // 8 is the count of values drained, two messages of four each.
        Assert.Equal($"8|{z},1,1,{w},{z},2,1,{w}", UiTests.Drain(lua, "GetUMsg")); // id, trigger_enter/exit, 1 param: the other
    }

    // Gyroscope turns the AR camera; a webcam sizes its quad and view (none: nothing); tilt turns, a jolt shakes.
    [Fact]
    public void ArAndAccelerometerCamerasFollowTheDevice()
    {
        GameHost.Boot();
        // Static device state; gyroscope support is switched off again further down.
        SystemInfo.supportsGyroscope = true;
        Input.gyro.attitude = Quaternion.Euler(0, 0, 30);
        var ar = Go("ARCam", null, typeof(Camera), typeof(ARCameraGyro));
        WebCamTexture.devices = new WebCamDevice[0];
        // Made while no webcam exists, this setting is expected to leave its scale at one.
        var none = Go("NoCam", ar.transform, typeof(MeshRenderer), typeof(ARCameraSetting));
        // Two devices; Camertype 1 is expected to pick the one that is not front-facing, "back".
        WebCamTexture.devices = new[] { new WebCamDevice("front", true), new WebCamDevice("back", false) };
        var quad = Go("Quad", ar.transform, typeof(MeshRenderer));
        quad.transform.localPosition = new Vector3(0, 0, 240);
        quad.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
        var web = quad.AddComponent<ARCameraSetting>();
        web.Camertype = 1; web.CamerWidth = 640; web.CamerHeight = 480;
        GameHost.Step(2);
        // The camera's rotation is expected to be the gyro attitude followed by a 90 degree turn
        // about x.
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 0, 30) * Quaternion.Euler(90, 0, 0), ar.transform.rotation) < 0.1f);
        var tex = (WebCamTexture)quad.GetComponent<MeshRenderer>().sharedMaterial.mainTexture;
        Assert.True(tex.deviceName == "back" && quad.transform.localScale == new Vector3(640, 480, 1) && none.transform.localScale == Vector3.one);
        Assert.Equal(89f, ar.GetComponent<Camera>().fieldOfView, 2);
        // Disabling the setting stops its webcam texture.
        web.enabled = SystemInfo.supportsGyroscope = false;
        Assert.False(tex.isPlaying);

        // A flat reading first, then 40 frames to settle before the tilt.
        Input.acceleration = new Vector3(0, 0, -1);
        var acc = Go("Cam", null, typeof(Camera)).AddComponent<CameraAccelerate>();
        int shakes = 0; acc.shakeEvent += () => shakes++;
        GameHost.Step(40);
        Input.acceleration = new Vector3(0.2f, 0, -1); // tilt: turns by xEuler per unit
        GameHost.Step(60);
        // A tilt of 0.2 held for 60 frames leaves the camera at -1 degree of yaw.
        Assert.Equal(-1f, Mathf.DeltaAngle(0, acc.transform.eulerAngles.y), 1);
        Input.acceleration = new Vector3(1, 1, 0);
        // A jolt is not seen until the next frame, which fires exactly one shake.
        Assert.Equal(0, shakes);
        GameHost.Step(1);
        Assert.Equal(1, shakes);
        // Reset so later tests start with no acceleration.
        Input.acceleration = Vector3.zero;
    }

    // PVE camera: at its slant and distance from "PlayerQ", easing after it; far plane kept within 100..200.
    [Fact]
    public void PveCameraFollowKeepsItsOffsetFromThePlayer()
    {
        GameHost.Boot();
        var player = Go("PlayerQ");
        var cam = Go("PveCam", null, typeof(Camera));
        // 50 is below the 100 floor, so it is expected to be raised to 100.
        cam.AddComponent<PVECameraFollow>().DefaultFarClipPlane = 50; // Start has not run yet
        GameHost.Step(1);
        // The offset for slant 45 and distance 20 behind the player, who starts at the origin, so
        // it is also the camera's first position.
        var offset = Quaternion.Euler(-45, -180, 0) * new Vector3(0, 0, 20);
        Near(offset, cam.transform.position);
        Assert.Equal(100, cam.GetComponent<Camera>().farClipPlane);
        player.transform.position = new Vector3(10, 0, 5);
        // Ten frames of easing bring the camera within 0.05 of the moved player plus the same
        // offset.
        GameHost.Step(10);
        Near(player.transform.position + offset, cam.transform.position, 0.05f);
    }

    // Billboard, RotateThis, particle scalers, speed lines, grass globals and mesh lods.
    [Fact]
    public void SceneHelpersFaceSpinScaleAndSwitch()
    {
        GameHost.Boot();
        var cam = Go("Main Camera", null, typeof(Camera), typeof(Kino.Bokeh), typeof(CameraFollow));
        // The camera is turned (30, 45, 0) so the billboard and the shader globals have a
        // direction to follow.
        cam.tag = "MainCamera"; cam.transform.rotation = Quaternion.Euler(30, 45, 0);
        var board = Go("Board");
        // With axis down, the board looks along the camera's forward with its up opposite the
        // camera's up.
        board.AddComponent<Billboard>().axis = Billboard.Axis.down;
        var spin = Go("Spin", null, typeof(RotateThis));
        var parent = Go("Parent").transform;
        // Parent scaled by 4: the scaler is expected to read 4 and set the effect's local scale to
        // 2.
        parent.localScale = new Vector3(4, 4, 4);
        var fx = Go("Fx", parent, typeof(ParticleScaler), typeof(ParticleScalerAjust), typeof(ParticleScalingBug));
        var speed = Go("Speed");
        // The speed lines are built inactive so their private nodes are set before the component
        // wakes.
        speed.SetActive(false);
        var sud = speed.AddComponent<SuduxianEffect>();
        GameObject up = Go("Up", speed.transform), down = Go("Down", speed.transform), dir = Go("Dir", speed.transform);
        Set(sud, "UpNode", up); Set(sud, "DownNode", down); Set(sud, "DirectionNode", dir.transform);
        speed.SetActive(true);
        Go("Terrain").AddComponent<daldarel.Misc.MeshTerrainCtrl>().HasGrass = true;
        Mesh near = new Mesh { name = "near" }, mid = new Mesh { name = "mid" };
        var lodGo = Go("Tree", null, typeof(MeshFilter), typeof(MeshRenderer));
        var lod = lodGo.AddComponent<MeshLod>();
        lod.objs = new[] { new MeshLodObj { meshFilter = lodGo.GetComponent<MeshFilter>(), meshes = new[] { new MeshLodInfo { mesh = near }, new MeshLodInfo { mesh = mid } } } };
        GameHost.Step(15);

        Near(cam.transform.forward, board.transform.forward); Near(-cam.transform.up, board.transform.up);
        Assert.Equal(45f, spin.transform.eulerAngles.x, 1);
        Assert.True(fx.GetComponent<ParticleScaler>().particleScale == 4 && fx.transform.localScale == new Vector3(2, 2, 2));
        Assert.False(up.activeSelf || down.activeSelf);
        // Direction 30 shows as local z 330, that is -30 wrapped into 0..360.
        SuduxianEffect.Show = true; SuduxianEffect.Direction = 30;
        Assert.True(up.activeSelf && down.activeSelf);
        Assert.Equal(330f, dir.transform.localEulerAngles.z, 1);
        Near(cam.transform.forward, (Vector3)Shader.GetGlobalVector("_M1CamForward"));
        // With grass on the terrain, the grass global's x is expected above 12.
        Assert.True(Shader.GetGlobalVector("_WaveAndDistance").x > 12f);
        // The lod starts on its first mesh.
        Assert.Same(near, lodGo.GetComponent<MeshFilter>().sharedMesh);
        lod.ApplyLod(5); // past the last: the last
        Assert.Same(mid, lodGo.GetComponent<MeshFilter>().sharedMesh);
    }

    // LightMapInfo, SyncLightMapInfo (not from itself), LightmapUtils and BlendLightmap's shader globals.
    [Fact]
    public void LightmapHelpersSetRenderersAndShaderGlobals()
    {
        GameHost.Boot();
        var src = Go("Src");
        Renderer a = Go("A", src.transform, typeof(MeshRenderer)).GetComponent<Renderer>(), b = Go("B", src.transform, typeof(MeshRenderer)).GetComponent<Renderer>();
        var info = src.AddComponent<daldarel.Misc.LightMapInfo>();
        info.lightMapIndex = 2; info.lightMapOffset = new Vector4(0.5f, 0.5f, 0.25f, 0);
        GameHost.Step(1);
        // LightMapInfo sets the index on both child renderers and then removes itself.
        Assert.True(a.lightmapIndex == 2 && b.lightmapIndex == 2 && !src.GetComponent<daldarel.Misc.LightMapInfo>());

        var dst = Go("Dst", null, typeof(MeshRenderer));
        var sync = dst.AddComponent<daldarel.Misc.SyncLightMapInfo>();
        // Syncing from its own object changes nothing, leaving index -1.
        sync.SyncGO = dst; sync.DoSync();
        Assert.Equal(-1, dst.GetComponent<Renderer>().lightmapIndex);
        sync.SyncGO = src; sync.DoSync();
        // Synced from src, it copies src's scale and offset.
        Assert.Equal(new Vector4(0.5f, 0.5f, 0.25f, 0), dst.GetComponent<Renderer>().lightmapScaleOffset);

        LightmapSettings.lightmaps = new LightmapData[0];
        // With no lightmaps there is no default; otherwise the first entry is the default.
        Assert.Null(LightmapUtils.GetDefaultLightmap());
        Texture2D day = new Texture2D(4, 4), night = new Texture2D(4, 4);
        LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = day }, new LightmapData { lightmapColor = night } };
        Assert.Same(day, LightmapUtils.GetDefaultLightmap());
        var blend = Go("Blend").AddComponent<BlendLightmap>();
        // The two lightmaps and the blend factor end up as shader globals.
        blend.SetLightmap0("day", day); blend.SetLightmap1("night", night); blend.SetLightmapBlend(0.25f);
        Assert.Same(night, Shader.GetGlobalTexture("_LightMap1"));
        Assert.Equal(0.25f, Shader.GetGlobalFloat("_LightBlend"));
    }
}
