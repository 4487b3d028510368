using System.IO;
using daldarel;
using SLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    // The start, as README's start command runs it: CheckRes → patch check on 127.0.0.1 → LuaMain → game_lua_main.
    public class StartTests
    {
        [Fact]
        public void StartRunsFromCheckResIntoTheLuaMainLoop()
        {
            // The patch server is started before the host boots so that the CheckRes patch check
            // can reach it. The finally block stops it even when an assertion throws.
            GameHost.StartPatchServer();
            try
            {
                GameHost.Boot();
                DaldarelGlobal.IsBugMaker = true; // the host's argument IsBugMaker: the plain scripts in bugmaker/LuaScript
                Player.LoadFirstScene("CheckRes");
                // Lua numbers come back as double. The test waits until the main loop has counted
                // ten frames, giving up after 900 steps.
                Assert.True(GameHost.StepUntil(() => LuaSvr.mainState != null && LuaSvr.mainState["frames"] is double f && f >= 10, 900));
                Assert.Equal("LuaMain", SceneManager.GetActiveScene().name);
                Assert.NotNull(GameLuaMain.Instance);
                // the bootstrap came from 127.0.0.1 and the patch check wrote its cache of the bundles it verified
                Assert.StartsWith("http://127.0.0.1:8000", DaldarelGlobal.PatchSvr);
                Assert.True(File.Exists(Path.Combine(daldarel.res.ABConfig.PatchPath, "cache_bundle_md5.txt")));
            }
            finally { GameHost.StopPatchServer(); }
        }

        [Fact]
        public void WithTheServerStoppedCheckResShowsItsRetryBox()
        {
            // The server is stopped before booting, so the patch check fails and CheckRes stays
            // the active scene.
            GameHost.StopPatchServer();
            GameHost.Boot();
            Player.LoadFirstScene("CheckRes");
            Assert.True(GameHost.StepUntil(() => GameObject.Find("MsgBox(Clone)") != null, 300));
            Assert.Equal("CheckRes", SceneManager.GetActiveScene().name);
        }
    }
}
