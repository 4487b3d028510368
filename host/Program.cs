// The Unity player's part: set the game folder, load the boot scene "CheckRes", step frames until
// Application.Quit or the optional frame count (`--frames N`). The engine's log and the game's own log file (Log/) go to stdout.
// Usage: dotnet run --project host -- IsBugMaker [--frames N]
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        int frames = -1;
        int i = Array.IndexOf(args, "--frames");
        if (i >= 0 && i + 1 < args.Length) frames = int.Parse(args[i + 1]);
        Player.Boot(FindGameFolder());
        Player.LoadFirstScene("CheckRes");
        for (int n = 0; !Player.QuitRequested && (frames < 0 || n < frames); n++)
        {
            Player.Step();
            PrintGameLog();
            Thread.Sleep((int)(Player.FrameTime * 1000));
        }
        return 0;
    }

    // What the game's log service (daldarel.Service.Log) has written to its file under Log/ since the last frame.
    static string logFile;
    static long logRead;
    static void PrintGameLog()
    {
        if (logFile == null)
        {
            // this run's file: the newest one, written since the program started
            if (!Directory.Exists("Log")) return;
            var files = Directory.GetFiles("Log", "*.txt");
            Array.Sort(files);
            if (files.Length == 0 || File.GetLastWriteTime(files[files.Length - 1]) < Process.GetCurrentProcess().StartTime) return;
            logFile = files[files.Length - 1];
        }
        using (var s = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            if (s.Length <= logRead) return;
            s.Position = logRead;
            var text = new StreamReader(s).ReadToEnd();
            logRead = s.Length;
            Console.Write(text);
        }
    }

    // The folder "game" beside the repository's projects, found upward from the program.
    static string FindGameFolder()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "game", "Data")))
                return Path.Combine(d.FullName, "game");
        return Path.GetFullPath("game");
    }
}
