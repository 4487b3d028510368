// The Unity player's part: set the game folder, load the boot scene "CheckRes", step frames until
// Application.Quit or the optional frame count (`--frames N`), giving the Input stand-in the timed device input of `--input FILE`.
// The engine's log and the game's own log file (Log/) go to stdout.
// Usage: dotnet run --project host -- IsBugMaker [--frames N] [--input FILE]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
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
        i = Array.IndexOf(args, "--input");
        var input = i >= 0 && i + 1 < args.Length ? new InputFile(args[i + 1]) : null;
        Player.Boot(FindGameFolder());
        Player.LoadFirstScene("CheckRes");
        for (int n = 0; !Player.QuitRequested && (frames < 0 || n < frames); n++)
        {
            input?.Apply(n);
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

// Timed device input, one line each: the frame, then a key, a mouse button, the pointer's position or a touch (`#` starts a comment):
//   30 key Escape down | 31 key Escape up | 40 pointer 640 360 | 41 mouse 0 down | 43 mouse 0 up | 50 touch 0 640 360 Began
public class InputFile
{
    readonly ILookup<int, string[]> lines;

    public InputFile(string file) => lines = File.ReadAllLines(file).Select(l => l.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries))
        .Where(w => w.Length > 0).ToLookup(w => int.Parse(w[0]));

    // Gives the Input stand-in what happens at this frame, before the frame is stepped.
    public void Apply(int frame)
    {
        foreach (var w in lines[frame])
            switch (w[1])
            {
                case "key": Input.SetKey(Enum.Parse<KeyCode>(w[2]), w[3] == "down"); break;
                case "mouse": Input.SetMouseButton(int.Parse(w[2]), w[3] == "down"); break;
                case "pointer": Input.mousePosition = new Vector3(Number(w[2]), Number(w[3])); break;
                case "touch":
                    int finger = int.Parse(w[2]);
                    var at = new Vector2(Number(w[3]), Number(w[4]));
                    var delta = Input.touches.Where(t => t.fingerId == finger).Select(t => at - t.position).FirstOrDefault();
                    var touch = new Touch { fingerId = finger, position = at, deltaPosition = delta, phase = Enum.Parse<TouchPhase>(w[5]) };
                    Input.SetTouches(Input.touches.Where(t => t.fingerId != finger).Append(touch).ToArray());
                    break;
                default: throw new FormatException("input: " + string.Join(" ", w));
            }
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
