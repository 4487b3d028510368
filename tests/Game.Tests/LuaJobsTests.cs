// Lua run through the program's own LuaSvr and registration, as GameLuaMain.LaunchLuaSrv does it (bind lists, then
// LuaUtil.ExtLuaState and InitLuaEnv over the IsBugMaker scripts in bugmaker/LuaScript): each binding job from Lua.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using daldarel;
using SLua;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Starts a real Lua VM the way the game does and checks each C# binding by running Lua chunks
    /// and comparing their results as strings. StartLua builds a fresh game folder and sets the
    /// bug-maker flag and the global Lua environment. Inside the LuaSvr init callback it then hooks
    /// the script loader, log output and Lua errors into the per-test lists. Run returns a chunk's
    /// value, and Fails wraps a call in pcall to check that a misused binding raises a Lua error
    /// rather than crashing the host.
    /// </summary>
    public class LuaJobsTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so both lists start empty in every test;
        /// logs takes Lua's log output and errors takes what reaches luaErrorDelegate.
        /// </summary>
        readonly List<string> logs = new List<string>(), errors = new List<string>();

        // a fresh game folder with bugmaker/{LuaScript,data,spb}, DaldarelGlobal.InitLuaEnv as CheckResAB runs it, then Lua
        LuaState StartLua()
        {
            var dir = GameHost.Boot();
            Directory.CreateDirectory(Path.Combine(dir, "bugmaker/data"));
            Directory.CreateDirectory(Path.Combine(dir, "bugmaker/spb"));
            // Set before InitLuaEnv so the environment is built over the bugmaker script folder;
            // the first test checks this through package.path.
            DaldarelGlobal.IsBugMaker = true;
            DaldarelGlobal.InitLuaEnv();
            // The delegates are attached inside the init callback, so they are in place before any
            // test chunk runs and no log line or error is missed.
            new LuaSvr().init(null, () =>
            {
                LuaSvr.mainState.loaderDelegate = LuaUtil.loadFile;
                LuaSvr.mainState.logDelegate += logs.Add;
                LuaSvr.mainState.luaErrorDelegate += (l, s) => errors.Add(s);
                LuaUtil.ExtLuaState(LuaSvr.mainState.handle);
                LuaUtil.InitLuaEnv(LuaSvr.mainState.handle);
            }, LuaSvrFlag.LSF_EXTLIB);
            // Tests use the static mainState, so globals set through lua["name"] are the ones the
            // Lua chunks read.
            return LuaSvr.mainState;
        }

        /// <summary>
        /// Convert.ToString turns a null result into "" and a bool into "True" or "False", so
        /// chunks call tostring themselves when they need Lua's lowercase "true" or "false".
        /// </summary>
        internal static string Run(LuaState lua, string chunk) => Convert.ToString(lua.doString(chunk));

        // a wrong argument: the wrapper's error is raised in Lua (pcall gives false and the message)
        internal static string Fails(LuaState lua, string call)
        {
            // The call runs inside a Lua function under pcall, so an error raised by a C# wrapper
            // comes back as "false|message"; a call that succeeds gives "true|…" and fails the
            // StartsWith check.
            var r = Run(lua, "local ok, e = pcall(function() " + call + " end) return tostring(ok) .. '|' .. tostring(e)");
            Assert.StartsWith("false|", r);
            return r;
        }

        [Fact]
        public void VmSetupGivesTheLogGlobalsPcallAndThePlainScriptPath()
        {
            using var lua = StartLua();
            // The module is written after the VM is up; require reads the file only when it is
            // called, so it is still found.
            File.WriteAllText("bugmaker/LuaScript/lua_jobs_mod.lua", "return { twice = function(x) return 2 * x end }");
            Assert.Equal("bugmaker/LuaScript/?.lua;bugmaker/LuaScript/?/init.lua", Run(lua, "return package.path"));
            Assert.Equal("bugmaker|bugmaker|4", Run(lua, "return GAME_ENV.config_path .. '|' .. GAME_ENV.spb_path .. '|' .. GAME_ENV.APP_VERSION"));
            Assert.Equal("14", Run(lua, "return require('lua_jobs_mod').twice(7)"));
            Run(lua, "log('a', 1, nil) trace('t', 2) log_debug('d') log_debug_t('dt') log_warn('w') log_error('e', 3)");
            // Only the first four entries are checked. log adds a "[LOG] -> " prefix, joins its
            // arguments with four spaces and prints nil as "nil"; trace and log_debug_t add no
            // prefix.
            Assert.Equal(new[] { "[LOG] -> a    1    nil", "t    2", "[DEBUG]-> d", "dt" }, logs.GetRange(0, 4));
            // Only log_error reaches the error list; log_warn does not.
            Assert.Equal(new[] { "e    3" }, errors);
            // The parentheses cut the first pcall to its status (true), and select(2, …) as the
            // last table item expands to both results: 2+3 and 2*3 give "true,5,6".
            Assert.Equal("true,5,6", Run(lua, "return table.concat({tostring((pcall(function(a, b) return a + b, a * b end, 2, 3))), select(2, pcall(function(a, b) return a + b, a * b end, 2, 3))}, ',')"));
            Assert.Contains("boom", Run(lua, "local ok, e = pcall(error, 'boom') return tostring(ok) .. e"));
            // The game's pcall raises an error for a non-function argument instead of returning
            // false, so the outer pcall in Fails reports it.
            Assert.Contains("FUNCTION expected", Fails(lua, "pcall(42)"));
            Assert.Contains("module 'no_such_mod' not found", Fails(lua, "require 'no_such_mod'"));
        }

        [Fact]
        public void BindUtilsInstantiateDestroyAndTheObjectCache()
        {
            using var lua = StartLua();
            // Instantiate(a, b) parents the clone under b, so childCount is 1; destroying a
            // afterwards leaves the clone alive under the name "a(Clone)".
            Assert.Equal("true|a(Clone)|1|false|true", Run(lua, @"local a = UnityEngine.GameObject.Create('a') local b = UnityEngine.GameObject.Create('b')
                local c = Instantiate(a, b) local n = b.childCount Destroy(a)
                return tostring(IsAlive(c)) .. '|' .. c.name .. '|' .. n .. '|' .. tostring(IsAlive(a)) .. '|' .. tostring(IsAlive(b))"));
            var go = new GameObject("gone");
            lua["gone"] = go;
            UnityEngine.Object.Destroy(go);
            GameHost.Step(1);
            // The object is destroyed from C# and a frame passes, then ObjectCacheGC runs; after
            // that IsAlive reports the stale Lua reference as dead.
            Assert.Equal("false", Run(lua, "daldarel.CommonHelper.ObjectCacheGC() return tostring(IsAlive(gone))"));
            var mat = new Material((Shader)null);
            lua["mat"] = mat;
            // The number is read as RGBA bytes: FF→1, 00→0, 00→0, 80→128/255 for alpha.
            Run(lua, "daldarel.CommonHelper.SetMaterialColor(mat, '_Color', 0xFF000080)");
            Assert.Equal(new Color(1, 0, 0, 128 / 255f), mat.GetColor("_Color"));
            Assert.Contains("original object is null", Fails(lua, "Instantiate(nil)"));
        }

        [Fact]
        public void LuaDefendMarksTheLuaDirtyOnAnMd5Mismatch()
        {
            using var lua = StartLua();
            string md5(string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
            // Only a and b have expected hashes here; c is not listed.
            DaldarelGlobal.LuaMd5Str = "{\"nodes\":[{\"f\":\"a\",\"m5\":\"" + md5("return 1") + "\"},{\"f\":\"b\",\"m5\":\"" + md5("return 2") + "\"}]}";
            DaldarelGlobal.OnRestart();
            DaldarelGlobal.StartLuaDefend();
            // c has no listed hash, so it does not count as a mismatch. The sleep leaves time for
            // the check, which runs off the test thread.
            Run(lua, "daldarel.Global.AddLuaCheck('a', 'return 1') daldarel.Global.AddLuaCheck('b', 'return 2') daldarel.Global.AddLuaCheck('c', 'x')");
            System.Threading.Thread.Sleep(300);
            Assert.False(DaldarelGlobal.IsLuaDirty);
            // b is now checked against a different text, so its hash no longer matches and the
            // dirty flag should go up within 200 frames.
            Run(lua, "daldarel.Global.AddLuaCheck('b', 'return 3')");
            Assert.True(GameHost.StepUntil(() => DaldarelGlobal.IsLuaDirty, 200));
            Fails(lua, "daldarel.Global.AddLuaCheck({}, 'return 1')");
        }

        [Fact]
        public void LogServiceWritesLinesTracesAndErrorsToItsFile()
        {
            using var lua = StartLua();
            // Line takes either a plain string or a number, a format and its arguments. Flush is
            // needed so the text is in the file before it is read.
            Run(lua, "local L = daldarel.Service.Log L.Line('line one') L.Line(3, 'line {0}', 'two') L.LineTrace('trace {0}', 7) L.LineError('err one') L.Flush()");
            // The file path is private, so it is read by reflection from the service's asyncLog
            // instance.
            var file = (string)typeof(daldarel.Service.AsyncLog).GetField("filePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(daldarel.Service.Log.asyncLog);
            Assert.Equal("Log", Path.GetFileName(Path.GetDirectoryName(file)));
            var text = File.ReadAllText(file);
            foreach (var s in new[] { "line one", "line two", "trace 7", "err one" }) Assert.Contains(s, text);
            Assert.Contains("No matched override function Line", Fails(lua, "daldarel.Service.Log.Line({}, {})"));
        }

        [Fact]
        public void DaldarelGlobalThroughBothBindings()
        {
            using var lua = StartLua();
            // Platform, vendor and branch come through the daldarel.Global binding; the next steps
            // go through the DaldarelGlobal binding.
            Assert.Equal("pc|dradetec|jp", Run(lua, "local G = daldarel.Global return G.Platform .. '|' .. G.Vendor .. '|' .. G.Branch"));
            // The argument order is black list, inner black list, then device tags, as the three
            // assertions below show.
            Run(lua, "DaldarelGlobal.SetUiAdaptionInfo({'black'}, {'inner'}, {'tag1', 'tag2'}) daldarel.Global.SetPictureQuality(2)");
            Assert.Equal(new[] { "tag1", "tag2" }, DaldarelGlobal.NeedAdaptionDevicesTags);
            Assert.Equal(new[] { "black" }, DaldarelGlobal.UiAdaptionBlackList);
            Assert.Equal(new[] { "inner" }, DaldarelGlobal.UiAdaptionInnerBlackList);
            Assert.Equal(2, DaldarelGlobal.GetPictureQuality());
            Assert.Equal("true|bugmaker/LuaScript", Run(lua, "return tostring(DaldarelGlobal.CheckBugMakerPath(1)) .. '|' .. DaldarelGlobal.LuaScriptDataPath"));
            Fails(lua, "DaldarelGlobal.SetUiAdaptionInfo(1, 2, 3)");
            var main = new GameObject("Main Camera", typeof(Camera));
            var blt = new GameObject("Blt Camera", typeof(Camera));
            blt.transform.SetParent(main.transform);
            lua["blt"] = blt.GetComponent<Camera>();
            // An active "Blt Camera" under the main camera is returned in place of the main
            // camera.
            Assert.Equal("true", Run(lua, "return tostring(DaldarelGlobal.GetMainCamera() == blt)"));
            blt.SetActive(false);
            Assert.Same(main.GetComponent<Camera>(), DaldarelGlobal.GetMainCamera());
            blt.SetActive(true); // the battle camera is looked up on every call, not only the first
            Assert.Equal("true", Run(lua, "return tostring(DaldarelGlobal.GetMainCamera() == blt)"));
        }

        [Fact]
        public void GameObjectUtilsAndRectTransformHelperFromLua()
        {
            using var lua = StartLua();
            var ui = new GameObject("ui", typeof(RectTransform));
            var label = new GameObject("label", typeof(RectTransform), typeof(UnityEngine.UI.Text));
            label.transform.SetParent(ui.transform);
            lua["ui"] = ui;
            // 0xFF8000FF reads as RGBA: 1, 128/255, 0, 1.
            Run(lua, "ui:SetChildText('label', 'hi', 0xFF8000FF) ui:SetLocalPos(1, 2, 3)");
            Assert.Equal("hi", label.GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal(new Color(1, 128 / 255f, 0, 1), label.GetComponent<UnityEngine.UI.Text>().color);
            Assert.Equal(new Vector3(1, 2, 3), ui.transform.localPosition);
            Assert.Contains("number expected", Fails(lua, "ui:SetLocalPos('a', 2, 3)"));
            lua["rt"] = ui.transform;
            // RecalculateSize returns nothing to Lua, so select('#') gives 0; SetPivotSmart sets
            // the pivot directly to the values passed.
            Assert.Equal("0", Run(lua, "local H = daldarel.ui.RectTransformHelper H.SetPivotSmart(rt, 0.25, 0.75) return select('#', H.RecalculateSize(ui))"));
            Assert.Equal(new Vector2(0.25f, 0.75f), ((RectTransform)ui.transform).pivot);
            // The relative path is resolved against the working directory of the booted game
            // folder.
            Assert.Equal("hello|true", Run(lua, "local U = daldarel.Utils U.write_file('Temp/u.txt', 'hello') return U.read_file('Temp/u.txt') .. '|' .. tostring(U.is_file_exist('Temp/u.txt'))"));
            Assert.Contains("127.0.0.1", Run(lua, "return daldarel.Utils.read_json_file('Data/StreamingAssets/bootstrap.json')"));
            Fails(lua, "daldarel.Utils.write_file({}, 'x')");
        }

        [Fact]
        public void ConsoleSampleAndStatsFromLua()
        {
            using var lua = StartLua();
            // StartConsole does not leave the console open here; tostring of the stats object
            // contains "Stats".
            Assert.Equal("false|Stats", Run(lua, "daldarel.ConsoleSvr.StartConsole() local s = daldarel.Sample.GetStats() return tostring(daldarel.ConsoleSvr.IsOpen()) .. '|' .. tostring(s):match('Stats')"));
            GameHost.Step(3);
            Assert.Equal("30", Run(lua, "return string.format('%.0f', daldarel.Sample.GetStats().fps)")); // three frames at the host's 30 a second
            // A string assigned to the numeric fps field is rejected by the wrapper with "number
            // expected".
            Assert.Contains("number expected", Fails(lua, "daldarel.Sample.GetStats().fps = 'x'"));
        }
    }
}
