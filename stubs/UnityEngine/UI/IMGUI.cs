// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin, GUIUtility): nothing drawn; controls return their input, and a button is pressed by naming it (GUILayout.pressedButton).
namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            normal = new GUIStyleState { textColor = other.normal.textColor };
            fontSize = other.fontSize; fontStyle = other.fontStyle; richText = other.richText; wordWrap = other.wordWrap;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight;
        }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool richText { get; set; }
        public bool wordWrap { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle window { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbarThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbarThumb { get; set; } = new GUIStyle();
    }

    public sealed class GUILayoutOption
    {
        internal enum Type { Width, Height }
        internal readonly Type type;
        internal readonly float value;
        internal GUILayoutOption(Type type, float value) { this.type = type; this.value = value; }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        static GUISkin s_Skin;
        public static GUISkin skin => s_Skin != null ? s_Skin : (s_Skin = ScriptableObject.CreateInstance<GUISkin>());
        public static void Label(Rect position, string text, GUIStyle style) { }
        // The window's contents run at once; the window stays where it was put.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) { func?.Invoke(id); return clientRect; }
        public static void DragWindow() { }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Height(float height) => new GUILayoutOption(GUILayoutOption.Type.Height, height);
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        // The stand-in's click: a test or the host names a button; the next Button drawn with that label returns true, once.
        public static string pressedButton { get; set; }
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            if (text == null || text != pressedButton) return false;
            pressedButton = null;
            return true;
        }
        public static string TextField(string text, params GUILayoutOption[] options) => text;
    }

    public static class GUIUtility
    {
        /// <summary>
        /// A plain string that starts empty; Unity's property reads and writes the system
        /// clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }
}
