// Test helpers: the game folder and the frame loop as the host drives them, and the local patch server.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Paths and helpers shared by every test; each Boot gives a game folder copied fresh from the
    /// repository.
    /// </summary>
    public static class GameHost
    {
        public static readonly string Repo = FindRepo();

        static string FindRepo()
        {
            // The first folder found with game/Data above it wins, looking from the test binaries,
            // then the working folder, then this source file's folder.
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory(), SourceFolder() })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "game", "Data"))) return d.FullName;
            throw new DirectoryNotFoundException("game/Data");
        }

        /// <summary>
        /// CallerFilePath is filled in when this file is compiled, so it still points into the
        /// repository when the binaries run elsewhere.
        /// </summary>
        static string SourceFolder([System.Runtime.CompilerServices.CallerFilePath] string file = "") => Path.GetDirectoryName(file);

        // A fresh copy of the game folder, booted as the host boots it; every object of earlier tests is gone.
        // The folder is the same for the whole run, as the game keeps paths from its first use (ABConfig.PatchPath...).
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests", Environment.ProcessId.ToString());
        public static string Boot()
        {
            Player.Reset();
            var dir = Folder;
            if (Directory.Exists(dir)) // all but the game's open log files
                foreach (var e in new DirectoryInfo(dir).GetFileSystemInfos())
                    if (e.Name != "Log") { if (e is DirectoryInfo d) d.Delete(true); else e.Delete(); }
            Copy(Path.Combine(Repo, "game"), dir);
            // the patch cache read at the first start describes files the fresh folder no longer holds: read it again
            typeof(ABFileManagerPatch).GetField("isInited", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(ABFileManagerPatch.Instance, false);
            Player.Boot(dir);
            return dir;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            // Runtime folders are left out, so each boot starts without saved state, logs or
            // downloaded patches. Any folder whose name only ends in one of these words is skipped
            // as well.
            foreach (var d in Directory.GetDirectories(from))
                if (!d.EndsWith("Persistent") && !d.EndsWith("Temp") && !d.EndsWith("Log") && !d.EndsWith("patches"))
                    Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        // Steps frames until the condition holds; false when maxFrames pass first. Frames take real time, as the
        // network answers in real time.
        public static bool StepUntil(Func<bool> done, int maxFrames = 600)
        {
            // The condition is checked before each step and once more after the last one. A
            // condition that already holds costs no frame, and at most maxFrames are stepped.
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Player.Step();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        public static void Step(int frames) { for (int i = 0; i < frames; i++) Player.Step(); }

        // Device input as the host's input file (`--input`) gives it: frame n's lines are applied before the n-th frame is stepped.
        public static void ApplyInput(string lines, int frames = 4)
        {
            // A unique name keeps concurrent processes from sharing the file. It is deleted right
            // after InputFile is built, so the lines must be read at construction.
            var file = Path.Combine(Path.GetTempPath(), "input-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(file, lines);
            var input = new InputFile(file);
            File.Delete(file);
            for (int n = 0; n < frames; n++) { input.Apply(n); Player.Step(); }
        }

        // A mouse click at the middle of a UI element (on an overlay canvas its world position is its place on screen).
        public static void Click(GameObject ui) => ApplyInput(FormattableString.Invariant($"0 pointer {ui.transform.position.x} {ui.transform.position.y}\n1 mouse 0 down\n2 mouse 0 up"));

        // The patch server of README's start: python3's static file server on 127.0.0.1:8000 over patchserver/
        // (or over another folder, on another port).
        static Process server;
        public static void StartPatchServer(string folder = null, int port = 8000)
        {
            StopPatchServer();
            // Any earlier server is stopped first, so at most one holds the port.
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + (folder ?? Path.Combine(Repo, "patchserver")) + "\"")
            { RedirectStandardOutput = true, RedirectStandardError = true });
            // The handler is added on each start. Later calls find server null and return.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopPatchServer();
            // Polls the port for up to 100 × 50 ms, about 5 s, until a connection succeeds.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { System.Threading.Thread.Sleep(50); }
            }
            throw new TimeoutException("patch server did not start");
        }

        public static void StopPatchServer()
        {
            if (server == null) return;
            // server is cleared even when the process can no longer be killed.
            try { server.Kill(); server.WaitForExit(); } catch (InvalidOperationException) { }
            server = null;
        }
    }
}
