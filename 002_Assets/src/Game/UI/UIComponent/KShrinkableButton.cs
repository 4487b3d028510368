/*
 * Shrinks the button by m_ShrinkScale on a left press of an active, interactable button, and
 * restores it on left release, on pointer exit or when disabled. m_Shrunk pairs each shrink with
 * exactly one restore, so a repeated press never saves an already-shrunk scale.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
    // 按下时缩小，抬起、移出或隐藏时还原的按钮
    public class KShrinkableButton : KButton
    {
        [SerializeField]
        float m_ShrinkScale = 0.9f;

        bool m_Shrunk;
        Vector3 m_OriginScale;

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable() && !m_Shrunk)
            {
                // Restore writes this saved value back instead of dividing by m_ShrinkScale, so a
                // scale of 1.2 shrinks to 1.08 and returns to exactly 1.2.
                m_OriginScale = transform.localScale;
                transform.localScale = m_OriginScale * m_ShrinkScale;
                m_Shrunk = true;
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                Restore();
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            Restore();
        }

        protected override void OnDisable()
        {
            Restore();
            base.OnDisable();
        }

        void Restore()
        {
            if (m_Shrunk)
            {
                transform.localScale = m_OriginScale;
                m_Shrunk = false;
            }
        }
    }
}
