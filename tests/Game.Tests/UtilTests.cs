// Misc utilities, the TCP client PackageSocket, LuaHost, SkillProfiler, development views and ScreenPhoto,
// each run through the game's own code as the program joins it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using daldarel;
using daldarel.res;
using Misc;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests the game's utility code directly or over a few stepped frames. This covers the crypto
    /// and string helpers, thread hand-off queues, spatial grids, bundle tables and the patch cache
    /// file, and UI attachment. It also covers the PackageSocket TCP client against a local
    /// listener, LuaHost's lifecycle, the skill profiler, debug components and screen capture.
    /// CaptureLog gathers log messages into a list under a lock; its handler is never removed.
    /// NewSocket and Pump give each socket test an event list and a loop that calls
    /// PackageSocket.Update until an expected event appears.
    /// </summary>
    public class UtilTests
    {
        /// <summary>
        /// Shared by both socket tests; the refused-connect test needs nothing listening at first,
        /// so each listener is stopped once it has accepted.
        /// </summary>
        const int Port = 8131;

        static List<string> CaptureLog()
        {
            var log = new List<string>();
            // Log messages can arrive from other threads, so appends are locked; the handler stays
            // attached for the rest of the process.
            Application.logMessageReceived += (c, s, t) => { lock (log) log.Add(c); };
            return log;
        }

        [Fact]
        public void Rc4AndTheOneStringBuilder()
        {
            // RC4's published vector, and the patcher's decode (its placeholder key) undoes Encrypt
            Assert.Equal("BBF316E8D940AF0AD3", Convert.ToHexString(RC4.Encrypt(Encoding.ASCII.GetBytes("Key"), Encoding.ASCII.GetBytes("Plaintext"))));
            var plain = Encoding.UTF8.GetBytes("{\"ver\":2,\"files\":[1,2]}");
            // RC4 is its own inverse, so DecodeBytes recovers the plain bytes that Encrypt
            // produced under this key.
            Assert.Equal(plain, CheckResUtil.DecodeBytes(RC4.Encrypt(Encoding.ASCII.GetBytes("CRYPT_KEY_PLACEHOLDER"), plain)));

            Assert.Equal("7-a-b", TheOneStringBuilder.Format("{0}-{1}-{2}", 7, "a", "b"));
            // Lock(5) holds the shared builder under id 5; while it is held, SafeFormat returns
            // "Error!!!" and a second lock throws.
            using (var l = new TheOneStringBuilder.Lock(5))
            {
                l.TheOne.Append("held");
                Assert.Equal("Error!!!", TheOneStringBuilder.SafeFormat("{0}", 1)); // locked by another user
                Assert.ThrowsAny<Exception>(() => new TheOneStringBuilder.Lock(6));
            }
            // Disposing the lock leaves the builder empty and usable again by Format.
            Assert.Equal(0, TheOneStringBuilder.Length);
            Assert.Equal("x1", TheOneStringBuilder.Format("x{0}", 1));
            // The default id cannot be used to take the lock.
            Assert.ThrowsAny<Exception>(() => new TheOneStringBuilder.Lock(TheOneStringBuilder.DefaultId));
        }

        [Fact]
        public void PollingCustomerAndQuickProducerHandOverEveryItemAcrossThreads()
        {
            var pc = new PollingCustomer<int>();
            // With nothing pushed, TryGetQueue returns false and a null queue.
            Assert.False(pc.TryGetQueue(out var none));
            Assert.Null(none);
            var pushers = Enumerable.Range(0, 2).Select(k => Task.Run(() => { for (int i = 0; i < 500; i++) pc.Push(k * 1000 + i); })).ToArray();
            var got = new List<int>();
            // Busy-polls until all 1000 items are in; the two pushers interleave, so the order is
            // compared only after sorting.
            while (got.Count < 1000) { if (pc.TryGetQueue(out var q)) got.AddRange(q); }
            Task.WaitAll(pushers);
            Assert.Equal(Enumerable.Range(0, 500).Concat(Enumerable.Range(1000, 500)), got.OrderBy(x => x));

            // QuickProducer as AsyncLog runs it: a worker thread takes queues until Quit; it ends without throwing
            var taken = new List<int>();
            // The callback receives each batch the worker takes.
            var qp = new QuickProducer<int>(q => taken.AddRange(q));
            Exception fault = null;
            var worker = new Thread(() => { try { qp.CustomerProcsess(); } catch (Exception e) { fault = e; } });
            worker.Start();
            // ThreadReady is set once the worker loop runs; a second CustomerProcsess call on the
            // same producer then throws.
            Assert.True(qp.ThreadReady.WaitOne(5000));
            Assert.ThrowsAny<Exception>(() => qp.CustomerProcsess()); // one worker only
            for (int i = 0; i < 300; i++) qp.Push(i);
            // Flush before Quit so all 300 items reach the callback, in push order, before the
            // worker ends.
            qp.Flush();
            qp.Quit();
            Assert.True(worker.Join(5000));
            Assert.Null(fault);
            Assert.Equal(Enumerable.Range(0, 300), taken);
        }

        [Fact]
        public void GridTarBundlePatchCacheAndUIFollowAttaches()
        {
            GameHost.Boot();
            // LGrid2d as DymMeshCombiner keys its cells: block of a position, key of a block
            var grid = new LGrid2d<string> { blockSize = 20 };
            grid.Add("a", 5, 5); grid.Add("b", 19, 1); grid.Add("c", 45, -30);
            grid.GetBlock(45, -30, out int bx, out int by);
            Assert.Equal(new[] { "a", "b" }, grid.cells[grid.GetKeyByBlock(0, 0)]);
            Assert.Equal(new[] { "c" }, grid.cells[grid.GetKeyByBlock(bx, by)]);
            Assert.Equal(new[] { "c" }, grid.GetObjs(45, -30));
            Assert.Equal("(2,-1)", grid.GetDebugKeyInfor(grid.GetKey(45, -30)));
            // QuadTree: each point lands in its own quadrant's cell, also once the tree has grown past it
            var tree = new QuadTree<string>();
            tree.AddNode(5, 5, "ne"); tree.AddNode(-5, -5, "sw"); tree.AddNode(30, 30, "far");
            Assert.Equal(new[] { "ne" }, tree.GetNodes(5, 5));
            Assert.Equal(new[] { "sw" }, tree.GetNodes(-5, -5));
            Assert.Equal(new[] { "far" }, tree.GetNodes(30, 30));

            // The bundle table is static, so it is cleared first; a lookup that misses reports ""
            // and 0.
            TarBundleMgr.Clear();
            TarBundleMgr.AddCominbeInfo("all.tar", new[] { "ui.ab", "role.ab" }, new ulong[] { 0, 4096 });
            Assert.True(TarBundleMgr.GetBundleInfo("role.ab", out var file, out var off));
            Assert.Equal(("all.tar", 4096UL), (file, off));
            Assert.False(TarBundleMgr.GetBundleInfo("missing.ab", out file, out off));
            Assert.Equal(("", 0UL), (file, off));

            Directory.CreateDirectory(ABConfig.PatchPath);
            // y.ab has no fileName set yet appears in the file, so each line pair is the
            // dictionary key followed by its hash.
            ABFileManagerPatch.Instance.WritePatchCacheFile(new Dictionary<string, PatchCacheItem>
            { ["x.ab"] = new PatchCacheItem { fileName = "x.ab", hash = "h1" }, ["y.ab"] = new PatchCacheItem { hash = "h2" } });
            var lines = File.ReadAllLines(Path.Combine(ABConfig.PatchPath, "cache_bundle_md5.txt"));
            Assert.Contains("x.ab\nh1\ny.ab\nh2", string.Join("\n", lines));

            // KDictionary and Pool under UIFollowMgr's attaches: a removed entry's slot takes the last one
            var mgr = new GameObject("follow").AddComponent<UIFollowMgr>();
            var t = Enumerable.Range(0, 3).Select(i => new GameObject("t" + i).transform).ToArray();
            var a = Enumerable.Range(0, 3).Select(i => new GameObject("a" + i).transform).ToArray();
            // Attachment i follows target i with a y offset of i.
            for (int i = 0; i < 3; i++) mgr.SetAttach(a[i], t[i], 0, i, 0);
            // Deleting an attachment that was never added changes nothing.
            mgr.DeleteAttach(new GameObject("never attached").transform);
            UnityEngine.Object.Destroy(t[0].gameObject);
            // After the destroyed target's frame its entry is dropped and its slot refilled from
            // the last entry.
            GameHost.Step(1);
            t[1].position = new Vector3(1, 0, 0); t[2].position = new Vector3(2, 0, 0);
            a[0].position = Vector3.zero;
            mgr.SetAttach(a[0], t[2], 0, 5, 0); // the pooled entry is used again
            GameHost.Step(1);
            // a[0] follows t[2] at (2,0,0) plus offset (0,5,0); the others keep their own targets
            // and offsets.
            Assert.Equal(new Vector3(2, 5, 0), a[0].position);
            Assert.Equal(new Vector3(1, 1, 0), a[1].position);
            Assert.Equal(new Vector3(2, 2, 0), a[2].position);
        }

        static (PackageSocket ps, List<string> events) NewSocket()
        {
            var events = new List<string>();
            var ps = new PackageSocket { ConnectTimeoutSetting = 300 };
            ps.OnConnect = ok => events.Add("connect " + ok);
            ps.OnDisconnect = (se, pe) => events.Add("disconnect " + se + " " + pe);
            return (ps, events);
        }

        static bool Pump(PackageSocket ps, Func<bool> done)
        {
            // Up to 400 rounds 5 ms apart, about two seconds, calling Update between checks;
            // returns false if the condition never holds.
            for (int i = 0; i < 400; i++) { if (done()) return true; ps.Update(); Thread.Sleep(5); }
            return false;
        }

        [Fact]
        public void PackageSocketConnectsSendsReadsAndReportsTheShutdown()
        {
            var listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            var (ps, events) = NewSocket();
            ps.Connect("127.0.0.1", Port);
            // Accepting after Connect works because the listener queues the pending connection.
            using var peer = listener.AcceptTcpClient();
            listener.Stop();
            Assert.True(Pump(ps, () => events.Count > 0));
            Assert.Equal("connect True", events[0]);

            // Offset 2, count 2 sends only "ab".
            ps.Send(Encoding.ASCII.GetBytes("xxab"), 2, 2);
            ps.Send(Encoding.ASCII.GetBytes("cd"), 0, 2); // sent at once when connected
            var buf = new byte[4];
            peer.ReceiveTimeout = 2000;
            int n = 0;
            while (n < 4) n += peer.GetStream().Read(buf, n, 4 - n);
            Assert.Equal("abcd", Encoding.ASCII.GetString(buf));

            Assert.Null(ps.Read(8)); // nothing received yet
            peer.GetStream().Write(Encoding.ASCII.GetBytes("hello"));
            byte[] got = null;
            // Read(3) returns at most three bytes; the next Read(8) returns the two left, so a
            // read gives what is buffered up to the asked length.
            Assert.True(Pump(ps, () => (got = ps.Read(3)) != null));
            Assert.Equal("hel", Encoding.ASCII.GetString(got));
            Assert.Equal("lo", Encoding.ASCII.GetString(ps.Read(8)));

            peer.Close();
            Assert.True(Pump(ps, () => events.Count > 1));
            // The peer's close is reported with the socket error Success and the reason
            // SocketShutdown.
            Assert.Equal("disconnect Success SocketShutdown", events[1]);
        }

        [Fact]
        public void PackageSocketRefusedConnectFailsAfterTheTimeoutAndAFullSendBufferWaits()
        {
            var (ps, events) = NewSocket();
            ps.Connect("127.0.0.1", Port); // nobody listens
            // The refused connect is reported as false only through Update, within the pump's time
            // limit.
            Assert.True(Pump(ps, () => events.Count > 0));
            Assert.Equal("connect False", events[0]);

            // the peer reads nothing yet: a large send must return when the socket would block, and finish later
            var listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            ps.Connect("127.0.0.1", Port);
            using var peer = listener.AcceptTcpClient();
            listener.Stop();
            Assert.True(Pump(ps, () => events.Count > 1));
            // 16 MiB is far more than the socket buffers hold while the peer is not reading; the
            // fixed seed makes the data repeatable.
            var data = new byte[16 << 20];
            new System.Random(1).NextBytes(data);
            // Send runs on a task so a blocking send cannot hang the test; it must return within
            // five seconds.
            var send = Task.Run(() => { ps.Send(data, 0, data.Length); ps.Update(); });
            bool returned = send.Wait(5000);
            var got = new MemoryStream();
            var s = peer.GetStream();
            var chunk = new byte[1 << 16];
            while (got.Length < data.Length)
            {
                // Once Send has returned, further Update calls push the rest of the data while the
                // peer drains its side.
                if (send.IsCompleted) ps.Update();
                while (peer.Available > 0) got.Write(chunk, 0, s.Read(chunk, 0, chunk.Length));
            }
            // Checked after the drain loop, so the peer still empties the socket even when Send
            // did not return in time.
            Assert.True(returned);
            Assert.Equal(data, got.ToArray());
        }

        /// <summary>
        /// Writes each callback it gets as text; dt is shown with three decimals.
        /// </summary>
        class RecordingCtx : ScriptContext
        {
            public readonly List<string> Calls;
            public RecordingCtx(List<string> calls) { Calls = calls; }
            public override void OnUpdate(float dt) => Calls.Add("update " + dt.ToString("0.000"));
            public override void OnLateUpdate() => Calls.Add("late");
            public override void Notify(object[] args) => Calls.Add("notify " + string.Join(",", args));
            public override void OnEnd() => Calls.Add("end");
        }

        class TestLuaHost : LuaHost
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// PreAwake sets the context before DoAwake's coroutine starts, so every callback is
            /// recorded.
            /// </summary>
            protected override void PreAwake() => ctx = new RecordingCtx(Calls);
            protected override IEnumerator DoAwake()
            {
                Calls.Add("awake");
                yield return null;
                // Runs only after one yield, a frame later than the first update.
                Calls.Add("awake next frame");
            }
        }

        [Fact]
        public void LuaHostDrivesItsScriptContext()
        {
            GameHost.Boot();
            bool inited = ResMgr.Inited;
            // The host waits on ResMgr.Inited, so it is set for the two frames and then restored.
            ResMgr.Inited = true; // ResMgr as the patch check and LuaMain leave it (its own start is StartTests')
            Application.targetFrameRate = -1;
            var host = new GameObject("LuaHost").AddComponent<TestLuaHost>();
            GameHost.Step(2);
            ResMgr.Inited = inited;
            // The host sets the frame rate to 30 and keeps the screen awake.
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
            host.Notify("hp", 3);
            UnityEngine.Object.Destroy(host.gameObject);
            GameHost.Step(1);
            // Each frame gives update then late at 1/30 s; the coroutine resumes between the
            // second update and late; Notify is recorded at once; destroying the host ends with
            // one more update and late, then end.
            Assert.Equal(new[] { "awake", "update 0.033", "late", "update 0.033", "awake next frame", "late", "notify hp,3", "update 0.033", "late", "end" }, host.Calls);
        }

        [Fact]
        public void SkillProfilerPlaysFromActDataAndLuaConfigs()
        {
            GameHost.Boot();
            // A fresh temp root; the working directory is set to its bin folder so the profiler's
            // ./../config paths reach the config written here.
            var root = Path.Combine(Path.GetTempPath(), "util-skill", Guid.NewGuid().ToString("N"));
            var cfg = Path.Combine(root, "config", "convertor");
            Directory.CreateDirectory(Path.Combine(cfg, "game_data_client_cache"));
            Directory.CreateDirectory(Path.Combine(cfg, "act_data", "Monster"));
            File.WriteAllText(Path.Combine(cfg, "game_data_client_cache", "skill_cfg.lua"), "return { [1001] = { act_name = 'attack' }, [1002] = { act_name = 'spin' } }");
            File.WriteAllText(Path.Combine(cfg, "game_data_client_cache", "fly.lua"), "return {}");
            File.WriteAllText(Path.Combine(cfg, "game_data_client_cache", "role_res.lua"), "return {}");
            File.WriteAllText(Path.Combine(cfg, "act_data", "Monster", "M1.json"), "{\"mGroupDict\":{\"attack\":{\"mUnitList\":[]}}}");
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            Directory.SetCurrentDirectory(Path.Combine(root, "bin"));
            var log = CaptureLog();

            SkillProfilerPlay.PrepareCfg();
            Assert.Equal("spin", SkillProfilerPlay.QueryActNameFromSkillCfg(1002));
            // An id missing from skill_cfg gives null and a log line.
            Assert.Null(SkillProfilerPlay.QueryActNameFromSkillCfg(9));
            Assert.Contains("QueryActNameFromSkillCfg id:9 failed!", log);

            // Returns 0 when the model is missing; the log shows the backslash in the role path
            // turned into "/".
            Assert.Equal(0, SkillProfilerPlay.SkillPlay("Monster\\M1", "attack")); // the role prefab loader is empty
            Assert.Contains("Model can't be find! Assets/Resources/Role/Monster/M1.prefab", log);
            SkillProfilerPlay.SkillPlay("Monster/M2", "attack");
            // A missing act file is logged, yet a director is still made and plays a timeline
            // after one frame.
            Assert.Contains(log, l => l.StartsWith("SkillPlay model act path:./../config/convertor/act_data/Monster/M2.json not exist"));
            GameHost.Step(1);
            var director = GameObject.Find("SkillPlayDirector").GetComponent<PlayableDirector>();
            Assert.Equal(PlayState.Playing, director.state);
            Assert.IsType<UnityEngine.Timeline.TimelineAsset>(director.playableAsset);

            // stats: particle systems of an instantiated prefab, counted each LateUpdate
            new GameObject("stats").AddComponent<SkillStatisticalScript>();
            var fx = new GameObject("fx");
            var ps = new[] { fx.AddComponent<ParticleSystem>(), new GameObject("fx2", typeof(ParticleSystem)).GetComponent<ParticleSystem>() };
            ps[1].transform.SetParent(fx.transform);
            // Registers the prefab and its child particle systems for counting; only the parent is
            // played.
            StatisticalManager.Instance.OnInstaniatePrefab(fx);
            ps[0].Play();
            GameHost.Step(10);
            Assert.Equal(2, StatisticalManager.Instance.MaxParticleSystem);
            Assert.True(StatisticalManager.Instance.MaxParticle > 0);
            // The maximum particle count equals the sum of both systems' current counts.
            Assert.Equal(ps[0].particleCount + ps[1].particleCount, StatisticalManager.Instance.MaxParticle);
        }

        [Fact]
        public void DevelopmentViewsAndGameLogo()
        {
            GameHost.Boot();
            var go = new GameObject("views");
            var mr = go.AddComponent<MeshRenderer>();
            mr.sortingLayerName = "UI"; mr.sortingOrder = 7;
            var inspector = go.AddComponent<RendererLayerInspector>();
            var bare = new GameObject("bare").AddComponent<RendererLayerInspector>(); // no renderer: left alone
            // These debug components remove themselves within a frame, as the later null checks
            // show.
            go.AddComponent<daldarel.Misc.ShowDebugInfo>();
            go.AddComponent<ActEditorData.HitScopeViewer>();
            go.AddComponent<T4MObjSC>();
            var gone = new GameObject("gone"); gone.AddComponent<DestoryOnLoad>();
            var keep = new GameObject("keep"); keep.AddComponent<daldarel.res.DontDestroyOnLoad>();
            // ignoreRestart is set while the object is inactive, so it is in place before the
            // component's Awake runs on activation.
            var keep2 = new GameObject("keep2"); keep2.SetActive(false);
            keep2.AddComponent<daldarel.res.DontDestroyOnLoad>().ignoreRestart = true;
            keep2.SetActive(true);
            // DestoryOnLoad deactivates its object at once and destroys it by the next frame.
            Assert.False(gone.activeSelf);
            GameHost.Step(1);
            Assert.True(gone == null);
            Assert.Equal(("UI", 7), (inspector.SortingLayer, inspector.SortingOrder));
            Assert.Equal("NotDetected", bare.SortingLayer);
            Assert.Null(go.GetComponent<daldarel.Misc.ShowDebugInfo>());
            Assert.Null(go.GetComponent<ActEditorData.HitScopeViewer>());
            Assert.Null(go.GetComponent<T4MObjSC>());
            // The plain DontDestroyOnLoad component is removed from keep, while keep2 ends up in
            // the DontDestroyOnLoad scene.
            Assert.Null(keep.GetComponent<daldarel.res.DontDestroyOnLoad>());
            Assert.Equal("DontDestroyOnLoad", keep2.scene.name);
            // ClearAll removes keep but spares keep2 because of ignoreRestart.
            ResMgr.ClearAll(); // restart: immortal objects go, unless ignoreRestart
            GameHost.Step(1);
            Assert.True(keep == null);
            Assert.False(keep2 == null);

            // GameLogo: a click does nothing until the logo animation's end event, then loads CheckRes
            var cam = new GameObject("cam", typeof(Camera)) { tag = "MainCamera" };
            // The camera at z -10 looks at the logo's collider at the origin, under the mouse at
            // screen centre.
            cam.transform.position = new Vector3(0, 0, -10);
            var logo = new GameObject("logo", typeof(BoxCollider));
            logo.AddComponent<GameLogo>();
            var anim = logo.AddComponent<Animation>();
            var clip = new AnimationClip { name = "logo", length = 0.1f };
            clip.AddEvent(new AnimationEvent { functionName = "ani_finish", time = 0.1f });
            anim.clip = clip;
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            for (int i = 0; i < 2; i++)
            {
                // On the second pass the 0.1 s clip plays for five frames at 1/30 s, long enough
                // to reach its ani_finish event.
                if (i == 1) { anim.Play(); GameHost.Step(5); }
                Input.SetMouseButton(0, true);
                GameHost.Step(1);
                Input.SetMouseButton(0, false);
                GameHost.Step(1);
                // The first click, before the event, does not load CheckRes; the second, after it,
                // does.
                Assert.Equal(i == 1, SceneManager.GetActiveScene().name == "CheckRes");
            }
        }

        [Fact]
        public void ScreenPhotoShootsEachPrefabsParticleGroupsThenQuits()
        {
            var dir = GameHost.Boot();
            int w = Screen.width, h = Screen.height;
            // A 32x16 screen keeps the shots small; the old size is restored in finally.
            Screen.SetResolution(32, 16, false);
            try
            {
                var log = CaptureLog();
                var prefabs = new[] { "FxA", "FxB" }.Select(n =>
                {
                    var p = new GameObject(n);
                    new GameObject("body", typeof(Animator)).transform.SetParent(p.transform);
                    for (int i = 0; i < 2; i++)
                    {
                        var ps = new GameObject("ps" + i, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
                        // Each prefab gets two particle systems with durations 1 and 2 and an
                        // Animator child, and stays inactive until shot.
                        var main = ps.main; main.duration = 1 + i;
                        ps.transform.SetParent(p.transform);
                    }
                    p.SetActive(false);
                    return p;
                }).ToArray();
                var resources = Application.dataPath.Replace("Assets", "") + "ImageCompare/resources/";
                // A folder left from an earlier run, which the shoot should remove.
                Directory.CreateDirectory(resources + "FxA/old");
                var cam = new GameObject("cam", typeof(Camera)) { tag = "MainCamera" };
                // Inactive while ScreenPhoto is added so selectionsGos is set before the component
                // starts.
                cam.SetActive(false);
                cam.AddComponent<ScreenPhoto>().selectionsGos = prefabs;
                cam.SetActive(true);
                // The component requests quit after its last shot; up to 2000 frames are allowed.
                Assert.True(GameHost.StepUntil(() => Player.QuitRequested, 2000));
                Assert.Equal(new[] { "FxA", "FxB" }, ScreenPhoto.allPhotoGoName);
                Assert.False(Directory.Exists(resources + "FxA/old"));
                foreach (var n in new[] { "FxA", "FxB" })
                {
                    var shots = Directory.GetDirectories(resources + n).Select(Path.GetFileName).ToArray();
                    // One folder is named after the prefab itself and holds 0.png.
                    Assert.Equal(3, shots.Length); // the whole prefab, then each of its two particle groups hidden in turn
                    Assert.Contains(n, shots);
                    Assert.True(File.Exists(Path.Combine(resources, n, n, "0.png")));
                }
                // the image compare is a Windows python.exe beside the project: absent here
                Assert.Contains(log, l => l.Contains("python.exe") || l.Contains("No such file"));
            }
            finally { Screen.SetResolution(w, h, false); }
        }
    }
}
