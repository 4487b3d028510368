// Stand-in for Unity's device facts and settings: Screen and Display (1280x720 unless the host sets it), SystemInfo (read from this machine), QualitySettings (stored), Profiler (GC figures; samples are no-ops).
using System;
using System.IO;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        /// <summary>
        /// Width, height and fullScreen change at once in this stub. In Unity the switch happens
        /// only after the current frame ends, so Screen.width read right after the call still gives
        /// the old value there.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
    }

    // The monitor: its native size is the screen's unless the host sets it.
    public class Display
    {
        public static Display main { get; } = new Display();
        public int systemWidth => Screen.width;
        public int systemHeight => Screen.height;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; set; } = ReadLine("/sys/class/dmi/id/product_name") ?? "PC";
        public static bool supportsGyroscope { get; set; }

        static string ReadLine(string path)
        {
            try { var s = File.ReadAllText(path).Trim(); return s.Length > 0 ? s : null; } catch { return null; }
        }
    }

    public static class QualitySettings
    {
        static int level;
        public static string[] names { get; set; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        public static int globalTextureMipmapLimit { get; set; }
        public static int GetQualityLevel() => level;
        /// <summary>
        /// The applyExpensiveChanges argument is ignored, and only the stored level changes; an
        /// out-of-range index is clamped, so 9 with the six default names stores 5. In Unity the
        /// argument decides whether expensive settings such as anti-aliasing are applied at once.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = Math.Clamp(index, 0, names.Length - 1);
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
        static uint U(long v) => (uint)Math.Clamp(v, 0, uint.MaxValue);
        static long Reserved(long allocated) => Math.Max(Environment.WorkingSet, allocated);
        public static uint GetTotalAllocatedMemory() => U(GC.GetTotalMemory(false));
        public static uint GetTotalReservedMemory() => U(Reserved(GC.GetTotalMemory(false)));
        public static uint GetTotalUnusedReservedMemory() { long a = GC.GetTotalMemory(false); return U(Reserved(a) - a); }
        public static uint GetMonoHeapSize() => U(Math.Max(GC.GetGCMemoryInfo().TotalCommittedBytes, GC.GetTotalMemory(false)));
    }
}
