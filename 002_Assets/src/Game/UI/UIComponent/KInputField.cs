/*
 * Extends the Unity input field so Lua can subscribe to its value-change and end-edit events. Each
 * Add*Listener call allocates an id on first use and hooks a handler that queues the text under
 * that id and marks UI events dirty. A static list of enabled fields lets IsInputFocus report
 * whether any of them holds focus.
 */
using System.Collections.Generic;
using daldarel.ui;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    // 输入框：内容变化和结束编辑通过 GUIEventForwarder 的字符串事件交给 Lua
    public class KInputField : InputField
    {
        /// <summary>
        /// OnEnable and OnDisable keep this list current, so disabled fields are never scanned for
        /// focus.
        /// </summary>
        static readonly List<KInputField> s_Enabled = new List<KInputField>();

        int m_ValueChangeEventId;
        int m_EndEditEventId;

        // 是否有输入框正在输入（此时快捷键等按键输入不该响应）
        public static bool IsInputFocus
        {
            get
            {
                for (int i = 0; i < s_Enabled.Count; i++)
                {
                    if (s_Enabled[i].isFocused)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Enabled.Add(this);
        }

        protected override void OnDisable()
        {
            s_Enabled.Remove(this);
            // Dropping focus here keeps a hidden field from still capturing typed keys.
            DeactivateInputField();
            base.OnDisable();
        }

        public void daldarelMoveTextEnd(bool shift)
        {
            MoveTextEnd(shift);
        }

        public int AddValueChangeListener()
        {
            // Later calls return the same id without adding a second handler, so each change is
            // queued once.
            if (m_ValueChangeEventId == 0)
            {
                int id = KUIEvent.NewId();
                m_ValueChangeEventId = id;
                onValueChanged.AddListener(value => Forward(id, value));
            }
            return m_ValueChangeEventId;
        }

        public int AddEndEditListener()
        {
            if (m_EndEditEventId == 0)
            {
                int id = KUIEvent.NewId();
                m_EndEditEventId = id;
                onEndEdit.AddListener(value => Forward(id, value));
            }
            return m_EndEditEventId;
        }

        // 追加到末尾（仍受内容类型和字数上限的限制），光标移到最后
        public void AppendString(string str)
        {
            text = text + str;
            MoveTextEnd(false);
        }

        static void Forward(int id, string value)
        {
            GUIEventForwarder.AddUIStringEvent(id, value);
            KUIEvent.MarkDirty();
        }
    }
}
