// Stand-in for Unity's font and text layout types (Font, CharacterInfo, TextGenerator, ...): plain metrics, nothing rasterised.
// Metrics: a glyph advances half the font size, a wide (CJK, Hangul, full-width) glyph the whole size, a control character nothing.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance { get; set; }
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
        public float charWidth;
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public Vector2 generationExtents;
    }

    public sealed class Font : Object
    {
        internal const int DefaultSize = 14;
        readonly HashSet<(char, int, FontStyle)> m_InTexture = new HashSet<(char, int, FontStyle)>();

        public Font() { }
        public Font(string name) { this.name = name; }

        internal static int Size(int size) => size > 0 ? size : DefaultSize;
        internal static int Advance(char c, int size) => c < ' ' ? 0 : c >= '\u2E80' || (c >= '\u1100' && c <= '\u115F') ? Size(size) : (Size(size) + 1) / 2;

        // As in Unity, a glyph must be requested before GetCharacterInfo reports it.
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            if (characters == null) return;
            foreach (var c in characters) m_InTexture.Add((c, Size(size), style));
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) => GetCharacterInfo(ch, out info, size, FontStyle.Normal);
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = default;
            if (!m_InTexture.Contains((ch, Size(size), style))) return false;
            info = new CharacterInfo { index = ch, size = Size(size), style = style, advance = Advance(ch, size) };
            return true;
        }
    }

    public sealed class TextGenerator
    {
        static readonly Regex s_Tags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>", RegexOptions.IgnoreCase);
        readonly List<UICharInfo> m_Characters = new List<UICharInfo>();

        public IList<UICharInfo> characters => m_Characters;

        internal static string Visible(string s, bool richText) => s == null ? "" : richText ? s_Tags.Replace(s, "") : s;
        static float LineWidth(string line, int size) { float w = 0; foreach (var c in line) w += Font.Advance(c, size); return w; }

        // One entry per character of str, laid out on a line that breaks at '\n' only.
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Characters.Clear();
            if (settings.font == null) { Debug.LogError("TextGenerationSettings.font is null"); return false; }
            float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f, x = 0f, y = 0f;
            int size = Font.Size(settings.fontSize);
            foreach (var c in str ?? "")
            {
                float w = Font.Advance(c, size) * scale;
                m_Characters.Add(new UICharInfo { cursorPos = new Vector2(x, y), charWidth = w });
                if (c == '\n') { x = 0f; y -= size * scale * (settings.lineSpacing > 0f ? settings.lineSpacing : 1f); }
                else x += w;
            }
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            float max = 0f, scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
            foreach (var line in Visible(str, settings.richText).Split('\n')) max = Mathf.Max(max, LineWidth(line, settings.fontSize) * scale);
            return max;
        }

        // Lines wrap at generationExtents.x when it is positive.
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f, wrap = settings.generationExtents.x;
            var text = Visible(str, settings.richText);
            if (text.Length == 0) return 0f;
            int lines = 0;
            foreach (var line in text.Split('\n'))
                lines += wrap > 0f ? Mathf.Max(1, Mathf.CeilToInt(LineWidth(line, settings.fontSize) * scale / wrap)) : 1;
            return lines * Font.Size(settings.fontSize) * (settings.lineSpacing > 0f ? settings.lineSpacing : 1f) * scale;
        }
    }
}
