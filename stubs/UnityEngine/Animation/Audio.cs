// Stand-in for Unity's audio (AudioSource, AudioClip, AudioListener): playback time and one-shots are real; nothing is heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // A blank placeholder asset unless made by Create; its length follows its samples and frequency.
    public sealed class AudioClip : Object
    {
        public AudioClip() { }
        public int samples { get; private set; }
        public int frequency { get; private set; }
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        List<float> m_Shots = new List<float>();
        bool m_Playing, m_Paused; float m_Delay;

        internal override void ResetForClone() { base.ResetForClone(); m_Shots = new List<float>(); m_Playing = m_Paused = false; time = 0f; }

        public AudioClip clip { get; set; }
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        // Playing while the clip's time runs (or a one-shot sounds).
        public bool isPlaying => (m_Playing && !m_Paused) || m_Shots.Count > 0;

        public void Play() => PlayDelayed(0f);
        public void PlayDelayed(float delay) { if (clip == null) return; m_Playing = true; m_Paused = false; m_Delay = delay; time = 0f; }
        /// <summary>
        /// volumeScale is ignored here, while Unity scales that one-shot's volume by it; only the
        /// clip's length is kept, and Update counts it down at the pitch's rate.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null && clip.length > 0f) m_Shots.Add(clip.length); }
        public void Stop() { m_Playing = m_Paused = false; time = 0f; m_Shots.Clear(); }

        void OnEnable() { if (playOnAwake && clip != null && !m_Playing) Play(); }
        void OnDisable() => Stop();
        void Update()
        {
            if (AudioListener.pause) return;
            float dt = Time.deltaTime * Math.Abs(pitch);
            for (int i = m_Shots.Count - 1; i >= 0; i--) if ((m_Shots[i] -= dt) <= 0f) m_Shots.RemoveAt(i);
            if (!m_Playing || m_Paused) return;
            if (m_Delay > 0f) { m_Delay -= Time.deltaTime; return; }
            float len = clip != null ? clip.length : 0f;
            time += dt;
            if (time < len) return;
            if (loop && len > 0f) time %= len; else { m_Playing = false; time = 0f; }
        }
    }
}
