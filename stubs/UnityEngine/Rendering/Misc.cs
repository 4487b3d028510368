// Stand-in for Unity's lightmap settings, Gyroscope and the engine build's ClusterDisplay API: plain settable state.
namespace UnityEngine
{
    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
    }

    public static class LightmapSettings
    {
        static LightmapData[] maps = new LightmapData[0];
        public static LightmapData[] lightmaps { get => (LightmapData[])maps.Clone(); set => maps = value != null ? (LightmapData[])value.Clone() : new LightmapData[0]; }
    }

    // No sensor here: every reading is what was last set (a test or the host may set them).
    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get; set; } = Quaternion.identity;
    }

    // The cluster-rendering calls of this project's engine build (Lua_UnityEngine_ClusterDisplay): the state is kept, no cluster exists.
    public static class ClusterDisplay
    {
        public static long frameId { get; private set; }
        public static bool enabled { get; private set; }
        public static bool skip { get; private set; }
        public static int role { get; private set; }
        public static bool timeCostCollectionEnabled { get; private set; }
        public static Vector3Int renderGrid { get; private set; } = new Vector3Int(1, 1, 1);
        public static Vector2Int resolution { get; private set; }
        public static void SetFrameId(long id) => frameId = id;
        public static void SetEnable(bool enable) => enabled = enable;
        public static void SetSkip(bool value) => skip = value;
        public static void SetRole(int value) => role = value;
        public static void SetTimeCostCollectionEnabled(bool value) => timeCostCollectionEnabled = value;
        public static void ChangeRenderGrid(int x, int y, int z) => renderGrid = new Vector3Int(x, y, z);
        public static void UpdateResolution(int width, int height) => resolution = new Vector2Int(width, height);
    }

    // Screenshots: nothing is drawn, so the file is a PNG of the screen's size in black.
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename) => System.IO.File.WriteAllBytes(filename, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
    }

    // Static batching merges draw calls; nothing is drawn here, so the objects are only marked static.
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { foreach (var g in gos) if (g != null) g.isStatic = true; }
    }
}
