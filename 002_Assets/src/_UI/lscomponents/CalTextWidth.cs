/*
 * Measures the rendered width of rich text, either for a UI Text or with a default font. One
 * combined regex strips the color, b, i, size, material and quad tags, and then glyph advances are
 * summed or read per character. Font, size and style live in static fields that every call with a
 * Text overwrites. A later call without a Text therefore reuses the last Text's settings, and it
 * loads the default font only when no font was ever set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace daldarel.ui
{
    public class CalTextWidth
    {
        static Font font = null;
        static int fontsize = 20;
        static FontStyle fontstype = FontStyle.Normal;

        static string[] tag_names = new string[] { "color", "b", "i", "size", "material", "quad" };
        static ArrayList tags = new ArrayList(tag_names);
        /// <summary>
        /// Must stay declared after tag_names and tags, because static initializers run in textual
        /// order and InitPattern reads tags.
        /// </summary>
        static string pattern = InitPattern();

        static string Filter2(string src)
        {
            for (int i = 0; i < tags.Count; ++i)
            {
                Regex open = new Regex(String.Format("<{0}[^>]*>", tags[i]),
                                       RegexOptions.IgnoreCase);
                Regex close = new Regex(String.Format("</{0}>", tags[i]),
                                        RegexOptions.IgnoreCase);
                src = open.Replace(src, "");
                src = close.Replace(src, "");
            }
            return src;
        }

        static string Filter(string src)
        {
            return Regex.Replace(src, pattern, "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Builds one alternation such as
        /// "&lt;color[^&gt;]*&gt;|&lt;/color&gt;|&lt;b[^&gt;]*&gt;|&lt;/b&gt;|..." so that Filter
        /// strips every opening and closing tag in a single pass.
        /// </summary>
        static string InitPattern()
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < tag_names.Length; ++i)
            {
                // <tag* *>
                sb.Append(String.Format("<{0}[^>]*>", tags[i]));
                sb.Append("|");
                // </tag>
                sb.Append(String.Format("</{0}>", tags[i]));
                if (i != tag_names.Length - 1)
                {
                    sb.Append("|");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts wrapped lines: each segment split on '\n' takes ceil(segment width / box width)
        /// lines. A 250-wide segment in a 100-wide box counts 3, and an empty segment counts 0.
        /// </summary>
        public static double CalLineNum(string text, Text obj, float width)
        {
            string[] tmp_str = text.Split('\n');
            double line = 0;
            for (var i = 0; i < tmp_str.Length; ++i)
            {
                string n = tmp_str[i];
                if (n.Length > 0)
                {
                    double _line = Cal(n, obj) / width;
                    _line = Math.Ceiling(_line);
                    line += _line;
                }
            }
            return line;
        }

        public static float Cal(string text, Text obj = null)
        {
            if (text == null)
            {
                return 0;
            }
            if (obj == null)
            {
                if (font == null)
                {
                    font = daldarel.res.ResMgr.GetFont();
                }
            }
            else
            {
                font = obj.font;
                fontsize = obj.fontSize;
                fontstype = obj.fontStyle;
            }

            text = Filter(text);
            // Glyphs must be requested into the font texture before GetCharacterInfo can return
            // their advances.
            font.RequestCharactersInTexture(text, fontsize, fontstype);
            CharacterInfo ch;
            float width = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                font.GetCharacterInfo(text[i], out ch, fontsize);
                width += ch.advance;
            }

            return width;
        }


        static TextGenerationSettings s_textGenSetting;
        static Vector2 s_Extend = new Vector2(4096.0f, 4096.0f);

        /// <summary>
        /// Returns one width per character of the tag-stripped text, so the indexes refer to the
        /// filtered string, not to the original rich text.
        /// </summary>
        public static float[] CalBatch(string text, Text obj = null)
        {
            var widList = new List<float>();

            if (text == null)
            {
                return new float[0];
            }
            if (obj == null)
            {
                if (font == null)
                {
                    font = daldarel.res.ResMgr.GetFont();
                }
            }
            else
            {
                // A Text without a font gets the default font assigned to it permanently, and an
                // error is logged.
                if (obj.font == null)
                {
                    obj.font = daldarel.res.ResMgr.GetFont();
                    Debug.LogError("字体资源缺失，请修正");
                }
                font = obj.font;
                fontsize = obj.fontSize;
                fontstype = obj.fontStyle;
            }

            text = Filter(text);
            font.RequestCharactersInTexture(text, fontsize, fontstype);
            if (obj == null)
            {
                CharacterInfo ch;
                for (int i = 0; i < text.Length; ++i)
                {
                    font.GetCharacterInfo(text[i], out ch, fontsize);
                    widList.Add(ch.advance);
                }
                return widList.ToArray();
            }
            // With a Text, widths come from a layout pass over a 4096 by 4096 area, and each
            // charWidth is multiplied by 1 / pixelsPerUnit.
            s_textGenSetting = obj.GetGenerationSettings(s_Extend);

            TextGenerator generator = obj.cachedTextGeneratorForLayout;
            generator.Populate(text, s_textGenSetting);
            var fScale = 1.0f / obj.pixelsPerUnit;
            for (int i = 0; i < text.Length; ++i)
            {
                widList.Add(generator.characters[i].charWidth * fScale);
            }

            return widList.ToArray();
        }
    }
}
