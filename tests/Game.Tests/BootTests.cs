// CheckRes's boot and patch flow against the local patch server (127.0.0.1:8000), bootstrap, DLC/DLT,
// ABDownloadManager, HttpSrv and CheckResUtil, each through the game's own code.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using daldarel;
using daldarel.dlc.V3;
using daldarel.res;
using SLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class BootTests
    {
        /// <summary>
        /// Gives the lower-case hex MD5 of the UTF-8 text, the form these tests write into ab_cfg
        /// nodes and look for in the download cache.
        /// </summary>
        static string Md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLower();

        // A temp copy of patchserver/ with extra bundles (name → content) in res/ and ab_cfg.json.zip listing them.
        static string PatchFolder(Dictionary<string, string> bundles = null, string majorVer = "5")
        {
            // Every call gets a new folder, so changes to served files never carry into another
            // test.
            var dir = Path.Combine(Path.GetTempPath(), "game-tests", "patch-" + Guid.NewGuid().ToString("N"));
            foreach (var f in Directory.GetFiles(Path.Combine(GameHost.Repo, "patchserver"), "*", SearchOption.AllDirectories))
            {
                var to = Path.Combine(dir, Path.GetRelativePath(Path.Combine(GameHost.Repo, "patchserver"), f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            var pc = Path.Combine(dir, "jp", "pc");
            var cfg = Path.Combine(pc, "cfg", "cfg.json");
            // The replace matches only the exact text "major_ver": "5" with that spacing; if
            // cfg.json is written any other way, the version is left unchanged without any error.
            File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("\"major_ver\": \"5\"", "\"major_ver\": \"" + majorVer + "\""));
            // Without extra bundles, the copied ab_cfg.json.zip is served as it is.
            if (bundles == null) return dir;
            // The font.ab node is written back first, at idx 0, so the rebuilt list still holds
            // the bundle the copied config has.
            var nodes = new List<string> { "{\"name\": \"font.ab\", \"idx\": 0, \"hash\": \"85d945106b0116b570e880694c72a688\", \"size\": 52, \"depends\": []}" };
            foreach (var b in bundles)
            {
                File.WriteAllText(Path.Combine(pc, "res", b.Key), b.Value);
                // idx is the list's count before the add, so the indexes run 0, 1, 2. Every node
                // says size 600 whatever its content, and that declared size is what the download
                // prompt adds up.
                nodes.Add($"{{\"name\": \"{b.Key}\", \"idx\": {nodes.Count}, \"hash\": \"{Md5(b.Value)}\", \"size\": 600, \"depends\": []}}");
            }
            var zip = Path.Combine(pc, "res", "ab_cfg.json.zip");
            // ZipFile.Open in Create mode throws if the file already exists, so the copied zip has
            // to be removed first.
            File.Delete(zip);
            using (var z = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var w = new StreamWriter(z.CreateEntry("ab_cfg.json").Open()))
                w.Write("{\"nodes\": [" + string.Join(",", nodes) + "], \"assets\": [], \"version\": 2}");
            return dir;
        }

        static void StartCheckRes(string patchFolder, Action booted = null)
        {
            GameHost.StartPatchServer(patchFolder);
            GameHost.Boot();
            booted?.Invoke();
            DaldarelGlobal.LuaMd5Str = "";
            DaldarelGlobal.IsBugMaker = true; // the host's argument IsBugMaker
            // Static state survives from one test to the next in the same test process, so the
            // state machine is reset by hand before the scene loads.
            CheckResAB.curState = CheckResAB.State.None; // a new process starts with no state
            Player.LoadFirstScene("CheckRes");
        }

        /// <summary>
        /// True once LuaMain is the active scene and the Lua global 'frames' has reached at least
        /// 2, a sign that Lua has run its own updates.
        /// </summary>
        static bool InLua() => SceneManager.GetActiveScene().name == "LuaMain" && LuaSvr.mainState != null && LuaSvr.mainState["frames"] is double f && f >= 2;
        /// <summary>
        /// Returns null while there is no MsgBox clone or while it is hidden, so the wait loops
        /// also notice a box that closes.
        /// </summary>
        static Transform Box() { var b = GameObject.Find("MsgBox(Clone)"); return b != null && b.activeSelf ? b.transform : null; }
        static void Click(string button) => GameHost.Click(Box().Find(button).gameObject);

        [Fact]
        public void PatchWithTwoChangedBundlesAsksTheSizeThenDownloadsAndCachesThem()
        {
            // Random names keep these bundles from matching files an earlier run left in the
            // shared patch path.
            string a = "a" + Guid.NewGuid().ToString("N")[..8] + ".ab", b = "b" + Guid.NewGuid().ToString("N")[..8] + ".ab";
            var folder = PatchFolder(new Dictionary<string, string> { [a] = "bundle A", [b] = "bundle B" });
            StartCheckRes(folder);
            try
            {
                Assert.True(GameHost.StepUntil(() => Box() != null, 600));
                // Declining the download asks the player to quit, and nothing has been written to
                // the patch path.
                Click("Cancel"); // no: the game quits, its log closed
                Assert.True(Player.QuitRequested);
                Assert.False(File.Exists(Path.Combine(ABConfig.PatchPath, a)));
                typeof(daldarel.Service.Log).GetMethod("CreateLogFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null); // as the next process opens it

                // The same folder is served again, so the second start finds the same two changed
                // bundles.
                StartCheckRes(folder);
                Assert.True(GameHost.StepUntil(() => Box() != null, 600));
                // The two declared sizes, 2 × 600 KB = 1200 KB, are shown as 1.2 MB.
                Assert.Contains("1.2 MB", Box().Find("Text").GetComponent<Text>().text); // 2 × 600 KB
                Assert.Equal(CheckResAB.State.GetCfg, CheckResAB.curState); // nothing is fetched before the yes
                Click("Confirm2");
                Assert.True(GameHost.StepUntil(InLua, 900));
                Assert.Equal("bundle A", File.ReadAllText(Path.Combine(ABConfig.PatchPath, a)));
                Assert.Equal("bundle B", File.ReadAllText(Path.Combine(ABConfig.PatchPath, b)));
                // The cache file records the MD5 of each bundle that was downloaded.
                var cache = File.ReadAllText(Path.Combine(ABConfig.PatchPath, "cache_bundle_md5.txt"));
                Assert.Contains(Md5("bundle A"), cache);
                Assert.Contains(Md5("bundle B"), cache);
                // dw.txt holds the total downloaded, here 1200KB.
                Assert.Equal("1200KB", File.ReadAllText(ResUtils.GetGoodPathForWrite("dw.txt")));
            }
            finally { GameHost.StopPatchServer(); }
        }

        // bootstrap.dat (RC4) points at the server; cfg.json says major 4: the store message. The server's cfg is
        // mended, the fix button restarts CheckRes in fix mode, and with nothing to download it goes into LuaMain.
        [Fact]
        public void WrongMajorVersionShowsTheStoreMessageAndFixModeRestartsIntoLuaMain()
        {
            var folder = PatchFolder(majorVer: "4");
            string dat = null;
            try
            {
                // The written path is kept in dat, so the finally block can delete the file and
                // later boots don't read it.
                StartCheckRes(folder, () => File.WriteAllBytes(dat = ResUtils.GetStreamingAssetPath("bootstrap.dat"),
                    RC4.Encrypt(Encoding.ASCII.GetBytes("CRYPT_KEY_PLACEHOLDER"), Encoding.UTF8.GetBytes("{\"bootstrap\": [\"http://127.0.0.1:8000/bootstrap.json\"]}"))));
                Assert.True(GameHost.StepUntil(() => Box() != null, 600), CheckResAB.curState + " " + SceneManager.GetActiveScene().name + " " + GameObject.Find("MsgBox(Clone)"));
                // The message names the server's major version, 4.
                Assert.Contains("[4]", Box().Find("Text").GetComponent<Text>().text);
                Assert.Equal("{\"nodes\": []}", DaldarelGlobal.LuaMd5Str); // lver.dat, RC4 with the md5 key
                // 30 more frames leave the game in CheckRes: the version message stops the check
                // there.
                GameHost.Step(30);
                Assert.Equal("CheckRes", SceneManager.GetActiveScene().name);

                // The served cfg.json is set back to major 5, so the next check can pass.
                File.WriteAllText(Path.Combine(folder, "jp", "pc", "cfg", "cfg.json"), File.ReadAllText(Path.Combine(folder, "jp", "pc", "cfg", "cfg.json")).Replace("\"4\"", "\"5\""));
                var fix = GameObject.Find("StartEjoy/Panel/LabelText_Fix"); // the fix button is offered beside the box
                Click("Confirm"); // the box's OK checks again; meanwhile the fix button is chosen
                GameHost.Click(fix);
                // The fix button doesn't restart at once; it first opens a box asking to restart
                // in fix mode.
                Assert.Equal(LangMgr.GetLang(LangMgr.LangTable.RestartWithFix), Box().Find("Text").GetComponent<Text>().text);
                Input.SetKey(KeyCode.Escape, true); // Escape is the box's "no"
                GameHost.Step(1);
                Input.SetKey(KeyCode.Escape, false);
                // Holding Escape for one frame closes the box without a restart, and fix mode
                // stays off.
                Assert.Null(Box());
                GameHost.Click(fix);
                Click("Confirm2");
                // Confirming the second offer turns FixMode on straight away.
                Assert.True(CheckResAB.FixMode);
                Assert.True(GameHost.StepUntil(InLua, 900));
                Assert.False(CheckResAB.FixMode);
                Assert.Equal(CheckResAB.State.Done, CheckResAB.curState);
                // The check reaches Done with nothing to fetch, so dw.txt records 0KB, and FixMode
                // is off again by the time Lua runs.
                Assert.Equal("0KB", File.ReadAllText(ResUtils.GetGoodPathForWrite("dw.txt")));
            }
            finally { if (dat != null) File.Delete(dat); GameHost.StopPatchServer(); }
        }

        // The server's bootstrap.json doesn't parse: the retry box shows and the check goes no further.
        [Fact]
        public void BootstrapThatDoesNotParseStopsTheCheckAtItsRetryBox()
        {
            var folder = PatchFolder();
            // Only bootstrap.json is spoiled; the rest of the served folder stays valid.
            File.WriteAllText(Path.Combine(folder, "bootstrap.json"), "not json");
            try
            {
                StartCheckRes(folder);
                Assert.True(GameHost.StepUntil(() => Box() != null, 600));
                // The retry message is the ErrMsg3 text followed by the name of the file that
                // failed.
                Assert.Equal(LangMgr.GetLang(LangMgr.LangTable.ErrMsg3) + " bootstrap.json", Box().Find("Text").GetComponent<Text>().text);
                GameHost.Step(30);
                // Thirty frames later the progress still shows the bootstrap download, so nothing
                // after it has started.
                Assert.Equal(LoadingProgress.DownloadType.Bootstrap, LoadingProgress.Progress.CurDownloadingType);
            }
            finally { GameHost.StopPatchServer(); }
        }

        [Fact]
        public void SplashIsHiddenAtThePcStartAndWithoutImagesHidesAtOnce()
        {
            GameHost.Boot();
            Player.LoadFirstScene("CheckRes");
            var view = GameObject.Find("SplashCanvas");
            GameHost.Step(1);
            Assert.False(view.activeSelf); // CheckRes's start on PC hides it
            view.SetActive(true);
            // At 1280×720 the splash wants its wide images, the view holds none, and so the splash
            // hides at once and never counts as running.
            LoadingProgress.Progress.ShowSplashScreen(); // 1280×720 wants the wide images: the view holds none
            Assert.False(view.activeSelf || LoadingProgress.Progress.IsDoingSplash());
        }

        [Fact]
        public void BootstrapPicksReviewOrFormalByVersionAndGlobalBuildsTheUrls()
        {
            const string json = "{\"version\": \"1.2.0\", \"patch_url\": [\"http://top\"], \"formal\": {\"patch_url\": [\"http://a\", \"http://b\"]}, \"review\": {\"patch_url\": [\"http://r\"], \"dlc_close\": true}}";
            // The client's 1.3.0 is newer than the server's 1.2.0, so the review section is used,
            // and its dlc_close turns DLC off.
            var review = Bootstrap.CreateFromJson(json, "1.3.0");
            Assert.True(review.IsReview);
            Assert.Equal(new[] { "http://r" }, review.PatchUrls);
            Assert.False(review.isActiveDlc);
            // An equal version takes the formal section, and DLC stays on.
            var formal = Bootstrap.CreateFromJson(json, "1.2.0");
            Assert.Equal(new[] { "http://a", "http://b" }, formal.PatchUrls);
            Assert.True(formal.isActiveDlc);
            Assert.Equal(new[] { "http://a" }, Bootstrap.CreateFromJson("{\"version\": \"1.2.0\", \"formal\": {\"patch_url\": [\"http://a\"]}, \"review\": {}}", "1.3.0").PatchUrls); // an empty review section: formal
            // A client version above the server's, with neither a formal nor a review section,
            // uses the top-level patch_url and product_id and keeps DLC on.
            var top = Bootstrap.CreateFromJson("{\"version\": \"0.9\", \"patch_url\": [\"http://top\"], \"product_id\": \"p\"}", "1.0"); // a review version, no formal nor review section: the top level
            Assert.True(top.IsReview && top.isActiveDlc);
            Assert.Equal(new[] { "http://top" }, top.PatchUrls);
            Assert.Equal("p", top.ProductId);
            // A version that is not a number makes CreateFromJson throw.
            Assert.ThrowsAny<Exception>(() => Bootstrap.CreateFromJson("{\"version\": \"x\", \"review\": {}}", "1.0"));

            // The global boot config and patch server are saved here and restored in finally,
            // since other tests use them.
            var (oldCfg, oldSvr) = (DaldarelGlobal.bootCfg, DaldarelGlobal.PatchSvr);
            try
            {
                DaldarelGlobal.SetBootCfg(formal);
                Assert.Equal(2, DaldarelGlobal.GetPatchUrlCnt());
                // Index 1 picks the second patch URL for every builder called without an index;
                // GetCfgURL(0) overrides it.
                DaldarelGlobal.SetPatchesUrlIdx(1);
                Assert.Equal("http://b/jp/pc/cfg/cfg.json", DaldarelGlobal.GetCfgURL());
                Assert.Equal("http://a/jp/pc/cfg/cfg.json", DaldarelGlobal.GetCfgURL(0));
                Assert.Equal("http://b/jp/pc/res/ab_cfg.json.zip", DaldarelGlobal.GetABPatchZipCfgURL());
                Assert.Equal("http://b/jp/pc/res/x.ab", DaldarelGlobal.GetResPath("x.ab"));
                // Once a target server is set, its name goes after /jp/pc in the lver.dat and
                // cfg-file URLs, but cfg.json and res URLs don't change.
                DaldarelGlobal.SetTargetServer("s1");
                Assert.Equal("http://b/jp/pc/s1/cfg/lver.dat", DaldarelGlobal.GetMD5URL());
                Assert.Equal("http://b/jp/pc/s1/cfg/c.cw", DaldarelGlobal.GetCfgPath("c.cw"));
            }
            finally { DaldarelGlobal.SetTargetServer(""); DaldarelGlobal.SetBootCfg(oldCfg); DaldarelGlobal.PatchSvr = oldSvr; }
        }

        internal static void StartToLuaMain(Action booted = null)
        {
            // Passing null for the patch folder, then stepping up to 900 frames and pressing
            // Confirm2 whenever the size box is showing, until Lua has run two frames.
            StartCheckRes(null, booted);
            // earlier runs in this process may have left bundles to fetch: yes to the size box
            Assert.True(GameHost.StepUntil(() => { if (Box()?.Find("Confirm2").gameObject.activeSelf == true) Click("Confirm2"); return InLua(); }, 900),
                CheckResAB.curState + " " + SceneManager.GetActiveScene().name + " " + Box()?.Find("Text").GetComponent<Text>().text);
            // Replaces any Lua global 'log' with one that appends each argument and a space to the
            // global 'seen', so tests can read what the game told Lua.
            LuaSvr.mainState.doString("seen = '' log = function(...) for _, v in ipairs({...}) do seen = seen .. tostring(v) .. ' ' end end");
        }

        [Fact]
        public void CheckResRoutineTakesTheFirstGoodBootstrapAndTellsLua()
        {
            StartToLuaMain();
            try
            {
                var old = DaldarelGlobal.bootstrapUrls;
                // The first URL doesn't exist on the server, so only the second can give the
                // bootstrap.
                DaldarelGlobal.bootstrapUrls = new[] { "http://127.0.0.1:8000/none.json", "http://127.0.0.1:8000/bootstrap.json" };
                DaldarelGlobal.PatchSvr = "http://old";
                DaldarelGlobal.UpdateBootstrap();
                Assert.True(GameHost.StepUntil(() => ((string)LuaSvr.mainState["seen"]).Contains("BOOTSTRAP_UPDATE"), 300));
                // The success reaches Lua as notify 109 BOOTSTRAP_UPDATE_SUC, and PatchSvr is
                // replaced by the /jp/pc address the served bootstrap gives.
                Assert.Contains("game_lua_main notify 109 BOOTSTRAP_UPDATE_SUC ", (string)LuaSvr.mainState["seen"]);
                Assert.Equal("http://127.0.0.1:8000/jp/pc", DaldarelGlobal.PatchSvr);

                LuaSvr.mainState["seen"] = "";
                DaldarelGlobal.bootstrapUrls = new[] { "http://127.0.0.1:8000/none.json" };
                DaldarelGlobal.UpdateBootstrap();
                Assert.True(GameHost.StepUntil(() => ((string)LuaSvr.mainState["seen"]).Contains("BOOTSTRAP_UPDATE"), 300));
                // With only the missing URL left, the update reports BOOTSTRAP_UPDATE_FAIL.
                Assert.Contains("BOOTSTRAP_UPDATE_FAIL", (string)LuaSvr.mainState["seen"]);
                DaldarelGlobal.bootstrapUrls = old;
            }
            finally { GameHost.StopPatchServer(); }
        }

        // HttpSrv from Lua (events polled with GetEvents) and WebRequestHelper, against an echo server on 127.0.0.1:8000.
        [Fact]
        public void HttpSrvRequestsFromLuaComeBackAsEvents()
        {
            StartToLuaMain();
            // The patch server is stopped so that the HttpListener can take port 8000.
            GameHost.StopPatchServer();
            var got = new ConcurrentQueue<string>();
            using var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:8000/");
            http.Start();
            http.BeginGetContext(Serve, null);
            void Serve(IAsyncResult ar)
            {
                // Stop still runs the pending callback; returning here means EndGetContext is
                // never called on a stopped listener.
                if (!http.IsListening) return;
                var c = http.EndGetContext(ar);
                // The next accept is posted before this request is handled, so the five Lua
                // requests can be served while one is still running.
                http.BeginGetContext(Serve, null);
                var body = new StreamReader(c.Request.InputStream).ReadToEnd();
                got.Enqueue(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + c.Request.UserAgent + " " + body);
                // Only /missing answers 404; every other path gets 200 and echoes the request body
                // after "echo ".
                c.Response.StatusCode = c.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                var bytes = Encoding.UTF8.GetBytes("echo " + body);
                c.Response.OutputStream.Write(bytes);
                c.Response.Close();
            }
            var lua = LuaSvr.mainState;
            // Each call returns an id kept in s. GetEvents fills a flat table in triples of id,
            // code and text, and poll stores each triple as ev[id] = "code:text".
            lua.doString(@"local H, u = daldarel.Service.HttpSrv, 'http://127.0.0.1:8000/'
                s = {H.Get(u .. 'get'), H.Post(u .. 'post', {'k', 'v'}), H.PostBytes(u .. 'bytes', 'raw', {'Content-Type', 'text/plain'}), H.Get(u .. 'missing')}
                H.PostToXuanxuan(u .. 'hook', {'hi'})
                ev = {}
                function poll() local t = {} local n = H.GetEvents(t) for i = 1, (n or 0), 3 do ev[t[i]] = t[i + 1] .. ':' .. t[i + 2] end end");
            var form = new WWWForm();
            form.AddField("f", "1");
            // The id returned from C# is put into the Lua source as s[5], so all five requests are
            // polled the same way.
            lua.doString("s[5] = " + daldarel.Service.HttpSrv.http_post_custom_form("http://127.0.0.1:8000/form", form, form.headers));
            Assert.True(GameHost.StepUntil(() => (bool)lua.doString("poll() for i = 1, 5 do if not ev[s[i]] then return false end end return true"), 600));
            Assert.Equal("0:echo ", lua.doString("return ev[s[1]]"));
            Assert.Equal("0:echo k=v", lua.doString("return ev[s[2]]"));
            Assert.Equal("0:echo raw", lua.doString("return ev[s[3]]"));
            // The 404 comes back with code 1, where the requests that succeeded give 0.
            Assert.StartsWith("1:", (string)lua.doString("return ev[s[4]]"));
            Assert.Equal("0:echo f=1", lua.doString("return ev[s[5]]"));
            Assert.True(GameHost.StepUntil(() => got.Any(g => g.StartsWith("POST /hook")), 300));
            // PostToXuanxuan sends its text wrapped in a JSON body with msgtype "text".
            Assert.Contains("{\"msgtype\": \"text\",\"text\": {\"content\": \"hi\"} }", got.First(g => g.StartsWith("POST /hook")));

            var req = Misc.WebRequestHelper.CreateGet("http://127.0.0.1:8000/helper");
            using (var r = new StreamReader(req.GetResponse().GetResponseStream())) Assert.Equal("echo ", r.ReadToEnd());
            // The listener records method, path, user agent and body; the helper's GET sends the
            // user agent "Project A1" and an empty body.
            Assert.Contains("GET /helper Project A1 ", got);
            http.Stop();
        }

        [Fact]
        public void DlcFromLuaSchedulesByPriorityChecksMd5AndReportsEvents()
        {
            var folder = PatchFolder();
            var res = Path.Combine(folder, "jp", "pc", "res");
            // Three files, d1 to d3, are served from res with the contents "dlc 1" to "dlc 3".
            for (int i = 1; i <= 3; i++) File.WriteAllText(Path.Combine(res, "d" + i), "dlc " + i);
            GameHost.StartPatchServer(folder);
            GameHost.Boot();
            var dir = Path.Combine(Path.GetTempPath(), "game-tests", "dlc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            new LuaSvr().init(null, null);
            var lua = LuaSvr.mainState;
            LuaUtil.ExtLuaState(lua.L);
            LuaDLCHelper.RegisterFinishEventListener();
            try
            {
                lua["dir"] = dir;
                // d1 and d2 get their real hashes; d3 gets 'bad', which must fail the MD5 check.
                lua.doString($"h = {{'{Md5("dlc 1")}', '{Md5("dlc 2")}', 'bad'}}");
                lua.doString(@"local D = daldarel.dlc.V3.DLC.Inst
                    D:Init()
                    D:SetSpeedControl(2, 0, 1048576, 3)
                    local u = 'http://127.0.0.1:8000/jp/pc/res/'
                    s = {}
                    for i = 1, 3 do s[i] = D:ApplyDlc(dir .. '/d' .. i, h[i], u .. 'd' .. i, 2) end
                    D:Update()
                    s[4] = D:ApplyDlc(dir .. '/d4', h[1], u .. 'd1', 2)");
                // With the last SetSpeedControl argument set to 3, the first Update starts all
                // three priority-2 tasks. s[4] is added afterwards and has to wait.
                Assert.Equal("同时执行的任务数:3", ((string)lua.doString("return daldarel.dlc.V3.DLC.Inst:Dump()")).Trim()); // all free slots filled at once
                // GetDLCEvent_ab returns f, the count of finished ids placed first, then e error
                // records of four fields each; poll stores the field two places after each id as
                // its reason.
                lua.doString("ev = {} function poll() daldarel.dlc.V3.DLC.Inst:Update() local t = {} local f, e = daldarel.Utils.GetDLCEvent_ab(t) for i = 1, (f or 0) do ev[t[i]] = 'ok' end for i = (f or 0) + 1, (f or 0) + 4 * (e or 0), 4 do ev[t[i]] = t[i + 2] end end");
                // s[4] is cancelled before any slot is free, and it is reported as "cancel".
                lua.doString("daldarel.dlc.V3.DLC.Inst:CancelDlc(s[4])"); // still waiting for a free slot
                Assert.True(GameHost.StepUntil(() => (bool)lua.doString("poll() return ev[s[1]] ~= nil and ev[s[2]] ~= nil and ev[s[3]] ~= nil"), 600));
                Assert.Equal("cancel", lua.doString("return ev[s[4]]"));
                Assert.Equal("ok", lua.doString("return ev[s[1]]"));
                Assert.Equal("ok", lua.doString("return ev[s[2]]"));
                Assert.Equal("MD5ERROR", lua.doString("return ev[s[3]]"));
                Assert.Equal("dlc 2", File.ReadAllText(Path.Combine(dir, "d2")));
                Assert.False(File.Exists(Path.Combine(dir, "d3")));
                // Files that pass are written under their final names; the failed d3 is left as
                // d3____tmp, and d4 never creates a file.
                Assert.Equal(new[] { "d1", "d2", "d3____tmp" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                // The task limit is put back to 100 so later users of the DLC instance aren't held
                // to three tasks.
                lua.doString("daldarel.dlc.V3.DLC.Inst:SetSpeedControl(2, 0, 1048576, 100)");
                LuaDLCHelper.UnregisterFinishEventListener();
                GameHost.StopPatchServer();
                lua.Dispose();
            }
        }

        [Fact]
        public void AbDownloadManagerDownloadsRemoteBundlesAndRetriesAFailingOne()
        {
            // x3 is listed in the config but never written to the server, so every download of it
            // fails.
            string x1 = "x" + Guid.NewGuid().ToString("N")[..8], x2 = x1 + "b", x3 = x1 + "c";
            var folder = PatchFolder(new Dictionary<string, string> { [x1] = "one", [x2] = "two" });
            GameHost.StartPatchServer(folder);
            GameHost.Boot();
            var (oldCfg, oldSvr) = (DaldarelGlobal.abCfg, DaldarelGlobal.PatchSvr);
            var errors = new List<string>();
            ABDownloadManager.ABDownloadErrorEvent onError = e => errors.Add(e);
            ABDownloadManager.OnABDownloadError += onError;
            try
            {
                // The config is built by hand: font.ab, x1, x2 and x3 at indexes 0 to 3, with the
                // real MD5 for x1 and x2.
                DaldarelGlobal.abCfg = JsonUtility.FromJson<ABConfig.ABResConfig>("{\"nodes\": [" + string.Join(",", new[] { ("font.ab", "85d945106b0116b570e880694c72a688"), (x1, Md5("one")), (x2, Md5("two")), (x3, "00") }.Select((n, i) => $"{{\"name\": \"{n.Item1}\", \"idx\": {i}, \"hash\": \"{n.Item2}\", \"depends\": []}}")) + "], \"assets\": []}");
                ABConfig.Init();
                DaldarelGlobal.PatchSvr = "http://127.0.0.1:8000/jp/pc";
                CheckResAB.MakeSureDir(ABConfig.PatchPath);
                DLC.Inst.Init();
                ABDownloadManager.Instance.Init();
                var done = new List<string>();
                // An empty request returns 0 and calls back with success before anything else, so
                // "none:True" comes first in done.
                Assert.Equal(0, ABDownloadManager.Instance.DownloadBundles("none", null, (p, ok) => done.Add(p + ":" + ok)));
                ABDownloadManager.Instance.DownloadBundles("p", new[] { x1, "font.ab" }, (p, ok) => done.Add(p + ":" + ok));
                ABDownloadManager.Instance.DownloadBundles("q", new[] { x3 }, (p, ok) => done.Add(p + ":" + ok));
                // DLC's Update is called on every frame, since the bundle downloads only move
                // forward when it runs.
                Assert.True(GameHost.StepUntil(() => { DLC.Inst.Update(); return done.Count == 3; }, 900));
                Assert.Equal(new[] { "none:True", "p:True", "q:False" }, done);
                // x3 fails only after three tries, and that gives exactly one error event.
                Assert.Single(errors); // after three tries
                Assert.Equal("one", File.ReadAllText(Path.Combine(ABConfig.PatchPath, x1)));
                // After the download, x1 is found in the patch location.
                Assert.Equal(ABConfig.ABLocate.patch, ABConfig.QueryLocate(x1));
                Assert.True(ABDownloadManager.Instance.DownloadBundlesSync(new[] { x2 }));
                Assert.Equal("two", File.ReadAllText(Path.Combine(ABConfig.PatchPath, x2)));
            }
            finally
            {
                ABDownloadManager.OnABDownloadError -= onError;
                DaldarelGlobal.abCfg = oldCfg;
                // ABConfig is rebuilt only when a config was there before this test.
                if (oldCfg != null) ABConfig.Init();
                DaldarelGlobal.PatchSvr = oldSvr;
                GameHost.StopPatchServer();
            }
        }

        /// <summary>
        /// Sub yields 2 and then the object it was given; Main yields 1, then Sub as a nested
        /// routine, then throws if asked to.
        /// </summary>
        static IEnumerator Sub(object w) { yield return 2; yield return w; }
        static IEnumerator Main(object w, bool fail) { yield return 1; yield return Sub(w); if (fail) throw new ProcessBreak("stop"); }

        [Fact]
        public void ThrowableFlattensNestedRoutinesOnceAndHandsOnTheirException()
        {
            var w = new WaitForSeconds(1);
            Exception caught = null;
            var seen = new List<object>();
            for (var r = CheckResUtil.Throwable(Main(w, false), e => caught = e); r.MoveNext();) seen.Add(r.Current);
            // Throwable doesn't yield Sub itself but its items, in order. The WaitForSeconds is
            // passed on as it is.
            Assert.Equal(new object[] { 1, 2, w }, seen);
            Assert.Null(caught);
            seen.Clear();
            for (var r = CheckResUtil.Throwable(Main(w, true), e => caught = e); r.MoveNext();) seen.Add(r.Current);
            Assert.Equal(new object[] { 1, 2, w }, seen);
            // The ProcessBreak goes to the callback; MoveNext just ends without throwing.
            Assert.IsType<ProcessBreak>(caught);
            var p = new ProcessCoroutine(Main(w, true));
            while (p.MoveNext()) { }
            // ProcessCoroutine also ends its loop on the exception and records it in IsError.
            Assert.True(p.IsError);
            // The URL gets a timestamp query parameter of exactly ten digits.
            Assert.Matches(@"^http://x/b\?timestamp=\d{10}$", CheckResUtil.AppendRandomUrlSuffix("http://x/b"));
        }
    }
}
