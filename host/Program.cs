// The Unity player's part: set the game folder, load the boot scene "CheckRes", step frames until
// Application.Quit or the optional frame count (`--frames N`). The log goes to stdout.
// Usage: dotnet run --project host -- IsBugMaker [--frames N]
using System;
using System.IO;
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
            Thread.Sleep((int)(Player.FrameTime * 1000));
        }
        return 0;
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
