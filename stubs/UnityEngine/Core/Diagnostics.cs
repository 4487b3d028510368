// Stand-in for Unity's Debug (to stdout), Application (paths set by Player.Boot) and Time (advanced by Player.Step).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    [Flags] public enum UserAuthorization { WebCam = 1, Microphone = 2 }

    public static partial class Debug
    {
        static readonly object s_Lock = new object();
        internal static void Write(LogType type, string message, string stackTrace = "")
        {
            lock (s_Lock) Console.WriteLine($"[{type}] {message}");
            try { Application.RaiseLog(message, stackTrace, type); }
            catch (Exception e) { lock (s_Lock) Console.WriteLine($"[Exception] in logMessageReceived handler: {e}"); }
        }
        public static void Log(object message) => Write(LogType.Log, message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString() ?? "Null");
        public static void LogError(object message) => Write(LogType.Error, message?.ToString() ?? "Null");
        public static void LogException(Exception exception) => Write(LogType.Exception, $"{exception?.GetType().Name}: {exception?.Message}", exception?.StackTrace ?? "");
        /// <summary>
        /// The context object is dropped; Unity uses it to tie the logged exception to that object.
        /// </summary>
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public static event LogCallback logMessageReceived;
        public static event LowMemoryCallback lowMemory;
        internal static void RaiseLog(string condition, string stackTrace, LogType type) => logMessageReceived?.Invoke(condition, stackTrace, type);
        internal static void RaiseLowMemory() => lowMemory?.Invoke();
        internal static bool s_Quit;
        static readonly HashSet<UserAuthorization> s_Granted = new HashSet<UserAuthorization>();

        public static string dataPath { get; internal set; } = "";
        public static string streamingAssetsPath { get; internal set; } = "";
        public static string persistentDataPath { get; internal set; } = "";
        public static string temporaryCachePath { get; internal set; } = "";
        /// <summary>
        /// Fixed at LinuxPlayer in this stub, whatever machine runs it; Unity reports the platform
        /// it actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Always false here, where Unity gives true inside the editor.
        /// </summary>
        public static bool isEditor => false;
        public static string version { get; internal set; } = "1.0.0";
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        /// <summary>
        /// Only a flag is set here; Unity shuts the player down.
        /// </summary>
        public static void Quit() => s_Quit = true;
        // Nobody is asked: the player grants what is requested.
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { s_Granted.Add(mode); var op = new AsyncOperation(); op.Finish(); return op; }
        public static bool HasUserAuthorization(UserAuthorization mode) => s_Granted.Contains(mode);
    }

    public static partial class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float smoothDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_Clock.Elapsed.TotalSeconds;

        internal static void Advance(float frame)
        {
            frameCount++;
            unscaledDeltaTime = frame;
            unscaledTime += frame;
            deltaTime = frame * timeScale;
            time += deltaTime;
            smoothDeltaTime = frameCount == 1 ? deltaTime : smoothDeltaTime + (deltaTime - smoothDeltaTime) * 0.2f;
        }
        internal static void ResetAll() { time = deltaTime = unscaledTime = unscaledDeltaTime = smoothDeltaTime = 0f; timeScale = 1f; frameCount = 0; }
    }
}
