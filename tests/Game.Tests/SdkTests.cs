// SDKs, vendor services, voice and platform glue, on the plain stand-ins: the TormeTra SDK, the vendor SDK
// (stubs/native/xlsdk.c) through DaldarelGlobal.GetVendor() and its callbacks to Lua, the SDK's test panel, voice, permissions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using daldarel;
using SLua;
using TormeTra;
using UnityEngine;
using Xunit;

namespace Game.Tests.Sdk
{
    /// <summary>
    /// Tests the SDK, vendor, voice and platform layers through the game's own start or through
    /// scripted Android calls. StartGame copies the patchserver tree into a fresh folder, points
    /// bootstrap.json at port 8121 and serves it there. It then loads CheckRes and steps frames
    /// until a condition holds, confirming any message box on the way. The game_lua_main it writes
    /// stores each daldarel_lua_notify call in the Lua global notified, which Notified reads back
    /// as "event|arg|…" strings. Android tests register handlers that stand for the Java side, and
    /// Dispose removes them after each test.
    /// </summary>
    public class SdkTests : IDisposable
    {
        // The Android bridge's registry is static: no Java side left behind for other tests.
        public void Dispose()
        {
            new AndroidJavaClass("com.unity3d.player.UnityPlayer").SetStatic<AndroidJavaObject>("currentActivity", null);
            AndroidJavaClass.Unregister("com.garnorex.unitysdk.UnityCall");
        }

        // The vendor stand-in's one test export: after it, a login signs this user in ("" = nobody).
        [DllImport("XLSDKWinLibR")] static extern void XLSDK_Test_SetLoggedInUser(string uid, string token);

        // A game_lua_main that keeps every notification it gets, as "event|arg|arg".
        const string RecordingMain = @"notified = {}
function daldarel_lua_init(vm, online) end
function daldarel_lua_update(dt) end
function daldarel_lua_late_update() end
function daldarel_lua_notify(...)
    local t = table.pack(...)
    for i = 1, t.n do t[i] = tostring(t[i]) end
    notified[#notified + 1] = table.concat(t, '|', 1, t.n)
end
function daldarel_lua_destroy() end
function daldarel_lua_on_error(msg) end
function daldarel_lua_on_csharp_error(msg) end";

        // The start (CheckRes, the patch check on 127.0.0.1:8121, LuaMain) with the recording game_lua_main, until `until` holds.
        static string StartGame(Func<bool> until)
        {
            // The recording game_lua_main is written before the start so LuaMain loads it instead
            // of the usual script.
            var dir = GameHost.Boot();
            File.WriteAllText(Path.Combine(dir, "bugmaker", "LuaScript", "game_lua_main.lua"), RecordingMain);
            var srv = Path.Combine(dir, "patchserver");
            // Copies every file under the repo's patchserver, keeping its relative layout, so the
            // server sees the same tree.
            foreach (var f in Directory.GetFiles(Path.Combine(GameHost.Repo, "patchserver"), "*", SearchOption.AllDirectories))
            {
                var to = Path.Combine(srv, Path.GetRelativePath(Path.Combine(GameHost.Repo, "patchserver"), f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // the game's StreamingAssets path is fixed at its first use (maybe another test's folder): put it back after
            var boot = daldarel.res.ResUtils.GetStreamingAssetPath("bootstrap.json");
            var oldBoot = File.ReadAllText(boot);
            foreach (var f in new[] { Path.Combine(srv, "bootstrap.json"), boot })
                File.WriteAllText(f, File.ReadAllText(f).Replace("127.0.0.1:8000", "127.0.0.1:8121"));
            GameHost.StartPatchServer(srv, 8121);
            try
            {
                // Set before the first scene loads, so the start uses the bugmaker script folder
                // where the recording main was written.
                DaldarelGlobal.IsBugMaker = true;
                Player.LoadFirstScene("CheckRes");
                // bundles an earlier test left changed in the patch cache are downloaded again, once the player agrees
                Assert.True(GameHost.StepUntil(() =>
                {
                    var box = GameObject.Find("MsgBox(Clone)");
                    // Each frame, an open message box is answered with Confirm2 so a re-download
                    // prompt does not block the start; up to 900 frames are allowed.
                    if (box != null && box.activeSelf) GameHost.Click(box.transform.Find("Confirm2").gameObject);
                    return until();
                }, 900));
            }
            finally { File.WriteAllText(boot, oldBoot); GameHost.StopPatchServer(); }
            return dir;
        }

        /// <summary>
        /// Empty list when no VM or no notified table exists yet; entries are read from index 1 to
        /// the table's length.
        /// </summary>
        static List<string> Notified() => LuaSvr.mainState?["notified"] is LuaTable t
            ? Enumerable.Range(1, t.length()).Select(i => (string)t[i]).ToList() : new List<string>();

        /// <summary>
        /// The start is done once the first notification has reached Lua.
        /// </summary>
        static string StartLuaMain() => StartGame(() => Notified().Count > 0);

        // --- TormeTra SDK ---

        [Fact]
        public void SdkInitOnThisPlatformLetsLuaStartWithTheVendorInitNotice()
        {
            StartLuaMain();
            Assert.IsType<TormeTra.TormeTra>(SDK.Instance());
            Assert.Equal(new[] { "104" }, Notified()); // NotifyType.VENDOR_INIT, after SDK.InitOnUI reported success
        }

        // A failed init (the SDK here never fails) shows a retry that asks the SDK again: Lua is not started a second time.
        [Fact]
        public void SdkInitRetryAsksTheSdkAgainOnly()
        {
            StartLuaMain();
            // Clears the record so only calls after the retry count. The next line calls the
            // private onSDKInit handler with a failure, which brings up the retry box.
            LuaSvr.mainState.doString("notified = {}");
            ((OnInit)typeof(GameLuaMain).GetField("onSDKInit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GameLuaMain.Instance))(false, -1, "down");
            var logged = new List<string>();
            Application.LogCallback log = (msg, trace, type) => logged.Add(msg);
            Application.logMessageReceived += log;
            // Confirm is the retry button; the log handler is attached only around the click so it
            // catches just the SDK's second init answer.
            GameHost.Click(GameObject.Find("MsgBox(Clone)").transform.Find("Confirm").gameObject);
            Application.logMessageReceived -= log;
            Assert.Contains(logged, m => m.Contains("ejoy init succ")); // the SDK's init answered again
            GameHost.Step(5);
            // Five frames pass with no new notification: the retry did not start Lua again or send
            // VENDOR_INIT a second time.
            Assert.Empty(Notified());
        }

        // The Android side: UnityPlayer.currentActivity runs the runnable; UnityCall.init sends privacy (100) then init (101).
        static List<string> AndroidJava(bool privacy, bool init, bool luaInit)
        {
            // Param gives an object whose calls all return "true" or "false", which is how the SDK
            // reads an event's result.
            var calls = new List<string>();
            AndroidJavaObject Param(bool r) => new AndroidJavaObject((m, a) => new AndroidJavaObject((m2, a2) => r ? "true" : "false"));
            // The activity records the method name and runs the runnable from a[0] at once, so
            // InitOnUI's callback has fired by the time it returns.
            var activity = new AndroidJavaObject((m, a) => { calls.Add(m); ((AndroidJavaRunnable)a[0])(); return null; });
            new AndroidJavaClass("com.unity3d.player.UnityPlayer").SetStatic("currentActivity", activity);
            // luaInit returns its flag. Any other call, here init, takes the event handler from
            // a[1] and sends the privacy event, then sends the init result only if privacy was
            // agreed.
            AndroidJavaClass.Register("com.garnorex.unitysdk.UnityCall", (m, a) =>
            {
                calls.Add(m);
                if (m == "luaInit") return luaInit;
                var handler = (AndroidJavaProxy)a[1];
                handler.Invoke("onEvent", new object[] { SDKEventHandler.EVENT_PRIVACY_AGREED, Param(privacy) });
                if (privacy) handler.Invoke("onEvent", new object[] { SDKEventHandler.EVENT_RESULT, Param(init) });
                return null;
            });
            return calls;
        }

        /// <summary>
        /// Each failing step gives its own code: -2 for privacy, -3 for init, -4 for Lua init;
        /// success gives 0.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, true, 0, "init succ")]
        [InlineData(false, true, true, false, -2, "privacy fail")]
        [InlineData(true, false, true, false, -3, "init fail")]
        [InlineData(true, true, false, false, -4, "lua init fail")]
        public void AndroidSdkReportsEachStepOfItsInit(bool privacy, bool init, bool luaInit, bool succ, int code, string msg)
        {
            AndroidJava(privacy, init, luaInit);
            var got = new List<(bool, int, string)>();
            new AndroidSDK().InitOnUI(new IntPtr(0x1000), true, (s, c, m) => got.Add((s, c, m)));
            // Exactly one report per InitOnUI call, whichever step fails.
            Assert.Equal(new[] { (succ, code, msg) }, got);
        }

        [Fact]
        public void AndroidSdkInitsTheNativeSdkOnceAndChecksTheLuaState()
        {
            var calls = AndroidJava(true, true, true);
            var sdk = new AndroidSDK();
            var got = new List<int>();
            sdk.InitOnUI(new IntPtr(0x1000), true, (s, c, m) => got.Add(c));
            sdk.InitOnUI(new IntPtr(0x1000), true, (s, c, m) => got.Add(c));
            // The second call on the same instance runs on the UI thread and asks luaInit again
            // but skips init, so the native SDK is set up once per instance.
            Assert.Equal(new[] { "runOnUiThread", "init", "luaInit", "runOnUiThread", "luaInit" }, calls);
            sdk.InitOnUI(IntPtr.Zero, true, (s, c, m) => got.Add(c)); // no Lua state: Java's luaInit is not asked
            Assert.Equal(new[] { 0, 0, -4 }, got);
            // The third call added only runOnUiThread, taking the total to six.
            Assert.Equal(6, calls.Count);
        }

        [Fact]
        public void WinSdkRefusesAMissingLuaStateAndNeedsWindowsForTheRest()
        {
            var got = new List<(bool, int, string)>();
            new WinSDK().InitOnUI(IntPtr.Zero, true, (s, c, m) => got.Add((s, c, m)));
            // A zero Lua state is refused before any native call.
            Assert.Equal(new[] { (false, -1, "lua state error") }, got);
            // with a Lua state it goes on to ole32/tormetra.dll, which only Windows has
            Assert.Throws<DllNotFoundException>(() => new WinSDK().InitOnUI(new IntPtr(0x1000), true, (s, c, m) => got.Add((s, c, m))));
            // The throwing call added no report.
            Assert.Single(got);
        }

        // --- Vendor services ---

        [Fact]
        public void VendorCallbacksAreQueuedAndSentToLuaInUpdate()
        {
            StartLuaMain();
            // Set before the login so the vendor's login answers with this user and token.
            XLSDK_Test_SetLoggedInUser("u7", "tok7");
            GameStat.DoAutoLogin();
            GameStat.IapOrderFinish("gem_60", "p1");
            GameStat.FirstView();
            XLSDKCall.API_ShowBannerAd(""); // hides the banner: no answer
            XLSDKCall.API_ShowRewardAd("unit9");
            XLSDKCall.API_GVoice_Init("o", "a", "k", "u");
            XLSDKCall.API_Storage_DownloadData("save.dat"); // VendorDradeTec passes no storage answer on
            GameStat.LogGameEvent("clickEnterWorld", "{}"); // a missing key is read as ""
            GameStat.LogGameEvent("levelup", "{\"lv\": 12}");
            // Only the 104 from the start is there: the callbacks are queued and sent to Lua on
            // the next update.
            Assert.Single(Notified()); // queued until the next update
            // One frame delivers them in call order. The banner hide, the storage download and
            // both game events add nothing.
            GameHost.Step(1);
            Assert.Equal(new[]
            {
                "104", "108|getLoginData|u7|tok7",
                "108|iAPConsumeFail|nothing to consume: item=gem_60 payload=p1",
                "108|firstViewFinish||0",
                "108|otherEvents|RewardAd|{\"result\":\"fail\",\"unit\":\"unit9\",\"msg\":\"no ad available\"}",
                "108|gVoiceEvents|Init|-1|voice service not available",
            }, Notified());
            // Puts the login back to nobody so later tests' logins sign in no one.
            XLSDK_Test_SetLoggedInUser("", "");
        }

        // From Lua: the vendor that DaldarelGlobal.GetVendor() hands over signs nobody in and leaves an IAP order unpaid,
        // each answer back to Lua through the vendor's callbacks.
        [Fact]
        public void VendorFromLuaLogsInNobodyAndLeavesAnOrderUnpaid()
        {
            StartLuaMain();
            // iapOrderStart returns true even though the order ends unpaid; the login, with no
            // user set, reports an empty id and token.
            Assert.Equal(true, LuaSvr.mainState.doString("local v = DaldarelGlobal.GetVendor() v:login() return v:iapOrderStart('gem_60', 'p1', 0)"));
            GameHost.Step(1);
            Assert.Equal(new[] { "104", "108|getLoginData||", "108|iAPPurchaseFail|IAP not paid: item=gem_60 payload=p1" }, Notified());
        }

        /// <summary>
        /// GetVendor keeps the vendor it builds in this private static field; clearing it makes the
        /// next call build one from DaldarelGlobal.Vendor.
        /// </summary>
        static readonly FieldInfo VendorField = typeof(DaldarelGlobal).GetField("_vendor", BindingFlags.NonPublic | BindingFlags.Static);

        [Fact]
        public void InhouseVendorHasNoAccountAndNothingIsPaid()
        {
            // Cleared before the vendor name changes so a cached vendor from an earlier test is
            // not returned.
            VendorField.SetValue(null, null);
            DaldarelGlobal.Vendor = "inhouse";
            try
            {
                StartLuaMain();
                Assert.IsType<Vendor.VendorInhouse>(DaldarelGlobal.GetVendor());
                GameStat.OpenVendorLogin();
                GameStat.DoPay("Gems", 1, "g1", "r1", 0.99, "", "");
                // The web order start returns true, yet its answer to Lua is a purchase failure
                // for w1.
                Assert.True(GameStat.WebOrderStart("Gems", "w1", "p"));
                GameStat.IapOrderFinish("g1", "p"); // no paid order to finish: nothing to Lua
                GameStat.OnShowAgreeView();
                GameHost.Step(1);
                Assert.Equal(new[] { "104", "108|getLoginData||", "108|iAPPurchaseFail|inhouse: no payment for g1",
                    "108|iAPPurchaseFail|inhouse: no payment for w1", "108|agreeViewOk" }, Notified());
            }
            finally { VendorField.SetValue(null, null); DaldarelGlobal.Vendor = "dradetec"; }
        }

        // --- XLSDKCall component and the SDK's test panel ---

        [Fact]
        public void SdkPanelButtonCallsTheSdkAndShowsItsAnswer()
        {
            GameHost.Boot();
            new GameObject("XLSDKGameObject").AddComponent<XLSDKAPIExample>();
            // Press sets the button GUILayout reports as pressed, steps one frame so the panel's
            // GUI code handles it, and returns the label text.
            string Press(string button) { GUILayout.pressedButton = button; GameHost.Step(1); return XLSDKAPIExample.LabelMsg; }
            Assert.Equal("CSIAPPurchaseFail: IAP not paid: item=com.dradetec.sdk.app02.pay_30 payload=sample_payload", Press("IAP_OrderStart"));
        }

        [Fact]
        public void XLSDKCallComponentRegistersItsCallbacksAndReleasesTheSdk()
        {
            GameHost.Boot();
            var logs = new List<string>();
            Application.LogCallback keep = (c, s, t) => logs.Add(c);
            Application.logMessageReceived += keep;
            try
            {
                var go = new GameObject("XLSDK");
                go.AddComponent<XLSDKCall>();
                GameHost.Step(1);
                XLSDK_Test_SetLoggedInUser("u1", "t1");
                XLSDKCall.API_Login();
                // The login callback logs the user id.
                Assert.Contains("XLSDKCallBackCSGetLoginData logininID: u1", logs);
                // The token is never written to the log.
                Assert.DoesNotContain(logs, s => s.Contains("t1"));
                Assert.Equal(1, XLSDKCall.API_GetLoginState());
                UnityEngine.Object.Destroy(go);
                GameHost.Step(1);
                // Destroying the component releases the SDK, so the login state goes back to 0.
                Assert.Equal(0, XLSDKCall.API_GetLoginState());
            }
            finally { Application.logMessageReceived -= keep; XLSDK_Test_SetLoggedInUser("", ""); }
        }

        // --- Voice ---

        static List<string> VoiceEvents() => EventCenter.voiceEvents.Select(e => e.type + ":" + e.param).ToList();

        [Fact]
        public void VoiceWrapperRecordsAndPlaysWithEventsToEventCenter()
        {
            var dir = GameHost.Boot();
            var stale = Path.Combine(dir, "Persistent", "Voice", "old.amr");
            Directory.CreateDirectory(Path.GetDirectoryName(stale));
            File.WriteAllText(stale, "x");
            var vw = new GameObject("Voice").AddComponent<VoiceWrapper>();
            GameHost.Step(1);
            // A file left in the voice folder is removed when the component starts.
            Assert.False(File.Exists(stale)); // the plugin starts with an empty voice folder
            EventCenter.voiceEvents.Clear();
            vw.startRecord(); // no permission asked yet
            vw.applyPermission();
            vw.startRecord(); // no microphone here
            File.WriteAllText(Path.Combine(vw.DataPath, "a.amr"), "voice");
            vw.startPlay("a.amr");
            vw.stopPlay();
            vw.startPlay("missing.amr");
            // Error 1 is a record without asked permission, 2 a record with permission but no
            // microphone, 3 playing a file that does not exist; a successful play and stop each
            // give an event with no parameter.
            Assert.Equal(new[] { "ErrorOccur:1", "ErrorOccur:2", "StartPlay:", "StopPlay:", "ErrorOccur:3" }, VoiceEvents());
            // The volume is capped at 100; values inside the range are kept.
            vw.setPlayVolume(150);
            Assert.Equal(100, vw.getPlayVolume());
            vw.setPlayVolume(35);
            Assert.Equal(35, vw.getPlayVolume());
        }

        [Fact]
        public void VoiceWrapperUploadsTheRecordingThroughHttpSrv()
        {
            StartLuaMain();
            var vw = new GameObject("Voice").AddComponent<VoiceWrapper>();
            GameHost.Step(1);
            // -1 means there is no recording yet; once a file exists the return value is the HTTP
            // session id.
            Assert.Equal(-1, vw.uploadVoice("http://127.0.0.1:8121/voice", "tok")); // nothing recorded yet
            File.WriteAllBytes(Path.Combine(vw.DataPath, vw.MyVoiceFileName), Encoding.ASCII.GetBytes("#!AMR-voice"));
            // Port 8121 is free again because StartGame stopped the patch server in its finally
            // block.
            using var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:8121/");
            server.Start();
            string token = null, body = null;
            void Upload(Func<int> send)
            {
                // Starts accepting before sending so the request is not refused. The handler keeps
                // the token header and raw body, then answers with a small JSON reply.
                var served = server.GetContextAsync().ContinueWith(t =>
                {
                    var ctx = t.Result;
                    token = ctx.Request.Headers["ejoy-token"];
                    body = new StreamReader(ctx.Request.InputStream, Encoding.ASCII).ReadToEnd();
                    var reply = Encoding.ASCII.GetBytes("{\"text\":\"hi\"}");
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });
                int session = send();
                // Waits up to 300 frames for HttpSrv to log an event for this session, then for
                // the server handler to finish.
                Assert.True(GameHost.StepUntil(() => daldarel.Service.HttpSrv.events.Any(e => e.session == session), 300));
                served.Wait();
                // The last event of the session must be a success whose data2 holds the server's
                // reply bytes.
                var ev = daldarel.Service.HttpSrv.events.Last(e => e.session == session);
                Assert.Equal(daldarel.Service.HttpSrv.HttpEventType.Succeed, ev.type);
                Assert.Equal("{\"text\":\"hi\"}", Encoding.ASCII.GetString(ev.data2));
            }
            Upload(() => vw.uploadVoice("http://127.0.0.1:8121/voice", "tok"));
            // The token passed to uploadVoice arrives as a request header.
            Assert.Equal("tok", token);
            Assert.Contains("#!AMR-voice", body);
            Assert.Contains("voice.amr", body);
            // recorded at 16000 (AAC): the form says that rate
            vw.startOptRecord(16000, 64000, 6, 3);
            Upload(() => vw.uploadOptVoice("http://127.0.0.1:8121/voice", "tok", "audio/aac"));
            // The rate given to startOptRecord is sent as a multipart field named rate.
            Assert.Contains("name=\"rate\"\r\n\r\n16000\r\n", body);
            Assert.Contains("voice.aac", body);
        }

        [Fact]
        public void VoiceChatRecordsThroughTheAndroidBridge()
        {
            GameHost.Boot();
            var player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // With no current activity, StartRecord calls nothing and the status stays 0.
            player.SetStatic<AndroidJavaObject>("currentActivity", null);
            var vc = new GameObject("VoiceChat").AddComponent<daldarel.ui.VoiceChat>();
            var calls = new List<string>();
            vc.StartRecord(); // no activity: nothing called
            Assert.Equal(0, vc.GetRecordStatus());
            var vc2 = new GameObject("VoiceChat2").AddComponent<daldarel.ui.VoiceChat>();
                // the Java side answers a finished record or play by a message to the object (UnitySendMessage)
            player.SetStatic("currentActivity", new AndroidJavaObject((m, a) =>
            {
                calls.Add(m + " " + a[0]);
                if (m == "StopRecord") vc2.FinishRecordCallback("");
                if (m == "PlayVoice") vc2.FinishPlayCallback("");
                return null;
            }));
            vc2.StartRecord();
            Assert.Equal(0, vc2.GetRecordStatus());
            vc2.StopRecord();
            // The finished record gives status 1 once; the next read returns -1 because the status
            // is consumed.
            Assert.Equal(1, vc2.GetRecordStatus());
            Assert.Equal(-1, vc2.GetRecordStatus()); // read once
            vc2.PlayVoice("OtherVoices/v1.amr");
            Assert.Equal(1, vc2.GetPlayStatus());
            var persistent = Application.persistentDataPath;
            // The record path is built by joining with "/", the play path with Path.Combine under
            // the persistent folder.
            Assert.Equal(new[] { "StartRecord " + persistent + "/MyVoices/ej_m1_record.amr", "StopRecord ",
                "PlayVoice " + Path.Combine(persistent, "OtherVoices/v1.amr") }, calls);
            // Playing creates the OtherVoices folder if it is missing.
            Assert.True(Directory.Exists(Path.Combine(persistent, "OtherVoices")));
        }

        // --- Platform glue ---

        [Fact]
        public void GameLuaMainPassesPauseAndLowMemoryToLua()
        {
            // Waits only until GameLuaMain exists, then separately for its first notification, so
            // the pause events come after the 104.
            StartGame(() => GameObject.Find("GameLuaMain") != null);
            Assert.True(GameHost.StepUntil(() => Notified().Count > 0, 300));
            Player.Pause(true);
            Player.Pause(false);
            Player.LowMemory();
            // Pause and low memory reach Lua as event 100 with the Unity callback's name and, for
            // pause, its flag.
            Assert.Equal(new[] { "104", "100|OnApplicationPause|true", "100|OnApplicationPause|false", "100|OnLowMemory" }, Notified());
        }
    }
}
