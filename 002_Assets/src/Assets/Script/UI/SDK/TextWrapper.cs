/*
 * Extends Text with method getters for its preferred layout size, a language id that defaults to
 * -1, and a shared static delegate for looking up language strings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class TextWrapper : Text
    {
        public static Func<int, string> GetLanguage;
        // 存储语言id 本地化的时候修改text
        public int langId = -1;
        public float GetPreferredHeight()
        {
            return this.preferredHeight;
        }
        public float GetPreferredWidth()
        {
            return this.preferredWidth;
        }
    }
}
