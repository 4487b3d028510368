/*
 * Shows a clamped 0-1 value on a bar image that is found once and cached. In fill mode the value
 * goes to fillAmount. In sliced mode the bar's full width is measured on first use, and the bar is
 * resized to that width times the value. Switching modes restores the full width or resets
 * fillAmount, so the two methods never combine.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    // 进度条：Value 为 0~1，Percent 为 0~100。默认改条的 fillAmount（Filled 图片）；SlicedFilled 时改九宫格条的宽度
    public class KProgressBar : KContainer
    {
        // 条：没有指定时取子节点里的第一张图片，再没有就用自身的图片
        [SerializeField]
        Image m_Bar;

        [SerializeField]
        bool m_SlicedFilled;

        float m_Value;
        /// <summary>
        /// -1 means not measured yet; the first sliced Apply records the bar's current width as
        /// 100%.
        /// </summary>
        float m_FullWidth = -1f;

        public float Value
        {
            get { return m_Value; }
            set
            {
                m_Value = Mathf.Clamp01(value);
                Apply();
            }
        }

        public int Percent
        {
            get { return Mathf.RoundToInt(m_Value * 100f); }
            // Example: setting Percent to 150 gives 1.5, which is clamped to 1; a Value of 0.374
            // reads back as Percent 37.
            set { Value = value / 100f; }
        }

        public bool SlicedFilled
        {
            get { return m_SlicedFilled; }
            set
            {
                if (m_SlicedFilled == value)
                {
                    return;
                }
                Image bar = Bar;
                if (bar != null && !value && m_FullWidth >= 0f)
                {
                    bar.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, m_FullWidth);
                }
                if (bar != null && value)
                {
                    bar.fillAmount = 1f;
                }
                m_SlicedFilled = value;
                Apply();
            }
        }

        Image Bar
        {
            get
            {
                if (m_Bar == null)
                {
                    // The search includes this object and inactive children. Skipping this object
                    // lets a child image take precedence over one on the bar itself.
                    foreach (Image image in GetComponentsInChildren<Image>(true))
                    {
                        if (image.gameObject != gameObject)
                        {
                            m_Bar = image;
                            break;
                        }
                    }
                    if (m_Bar == null)
                    {
                        m_Bar = GetComponent<Image>();
                    }
                }
                return m_Bar;
            }
        }

        void Apply()
        {
            Image bar = Bar;
            if (bar == null)
            {
                return;
            }
            if (m_SlicedFilled)
            {
                RectTransform rt = bar.rectTransform;
                if (m_FullWidth < 0f)
                {
                    m_FullWidth = rt.rect.width;
                }
                // Example: a full width of 200 and a Value of 0.25 resize the bar to 50.
                rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, m_FullWidth * m_Value);
            }
            else
            {
                bar.fillAmount = m_Value;
            }
        }
    }
}
