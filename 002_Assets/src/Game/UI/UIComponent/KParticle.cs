/*
 * Drives every ParticleSystem under the object as one effect. Play sets looping on the active
 * systems and restarts them, and Stop clears all systems, including inactive ones. For one-shot
 * playback, LateUpdate polls the systems each frame and raises onComplete once the last one has
 * died. Disabling the object cancels that wait.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Game.UI.UIComponent
{
    // 界面上的粒子特效：播放自身及激活的子节点上的所有 ParticleSystem，不循环时全部播完后触发 onComplete
    public class KParticle : MonoBehaviour
    {
        UnityEvent m_OnComplete;
        bool m_Playing;
        bool m_Loop;

        public UnityEvent onComplete
        {
            get { return m_OnComplete ?? (m_OnComplete = new UnityEvent()); }
        }

        public Vector3 Position
        {
            get { return transform.localPosition; }
            set { transform.localPosition = value; }
        }

        public float Scale
        {
            get { return transform.localScale.x; }
            set { transform.localScale = new Vector3(value, value, value); }
        }

        public void Play(bool loop, bool doClear)
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            // Without the includeInactive flag, systems on inactive children are left untouched.
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
            {
                ParticleSystem.MainModule main = ps.main;
                main.loop = loop;
                if (doClear)
                {
                    // Clearing first discards live particles, so the effect restarts from empty
                    // instead of adding to what is already showing.
                    ps.Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
                }
                // Play(false) affects only this system, because the loop already visits each child
                // system itself.
                ps.Play(false);
            }
            m_Loop = loop;
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
            }
        }

        void LateUpdate()
        {
            if (!m_Playing || m_Loop)
            {
                return;
            }
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>())
            {
                if (ps.IsAlive(false))
                {
                    return;
                }
            }
            // Clearing the flag first makes onComplete fire once per Play.
            m_Playing = false;
            onComplete.Invoke();
        }

        void OnDisable()
        {
            // A hidden effect never raises onComplete, even after it is shown again, until Play is
            // called.
            m_Playing = false;
        }
    }
}
