// Stand-in for Unity's legacy animation (Animation, AnimationState, AnimationClip, AnimationEvent) and AnimationCurve/Keyframe: state time, weights, fades, queues and events are real; no pose is applied.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public float time { get; set; }
        public string stringParameter { get; set; } = "";
        public int intParameter { get; set; }
        public float floatParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    // A blank placeholder asset: its length is what the loader or a test sets (no curves are kept).
    public sealed class AnimationClip : Object
    {
        AnimationEvent[] m_Events = new AnimationEvent[0];
        public AnimationClip() { }
        /// <summary>
        /// Settable here, while in Unity length is read-only and follows the clip's curves; Update
        /// ends Once states and cycles events by this value.
        /// </summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationEvent[] events { get => (AnimationEvent[])m_Events.Clone(); set { m_Events = value != null ? (AnimationEvent[])value.Clone() : new AnimationEvent[0]; Array.Sort(m_Events, (a, b) => a.time.CompareTo(b.time)); } }
        public void AddEvent(AnimationEvent evt) { var l = new List<AnimationEvent>(m_Events) { evt }; events = l.ToArray(); }
        internal AnimationEvent[] Events => m_Events;
    }

    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal float m_FadeTarget = -1f, m_FadeSpeed;
        internal readonly List<Transform> m_Mixing = new List<Transform>();
        internal AnimationState(Animation owner, AnimationClip clip, string name, WrapMode wrap) { m_Owner = owner; this.clip = clip; this.name = name; wrapMode = wrap; }

        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length => clip != null ? clip.length : 0f;
        // A clip of no length is always at its end.
        public float normalizedTime { get => length > 0f ? time / length : 1f; set => time = value * length; }
        public void AddMixingTransform(Transform mix) => AddMixingTransform(mix, true);
        /// <summary>
        /// The recursive flag is ignored and m_Mixing is never read, as no pose is applied; in
        /// Unity, recursive decides whether the children of mix are animated by this state too.
        /// </summary>
        public void AddMixingTransform(Transform mix, bool recursive) { if (!m_Mixing.Contains(mix)) m_Mixing.Add(mix); }
        public void RemoveMixingTransform(Transform mix) => m_Mixing.Remove(mix);
        internal WrapMode Wrap => wrapMode != WrapMode.Default ? wrapMode : clip != null && clip.wrapMode != WrapMode.Default ? clip.wrapMode : WrapMode.Once;
        internal void Halt() { enabled = false; time = 0f; m_FadeTarget = -1f; }

        public static implicit operator bool(AnimationState s) => s is not null && s.m_Owner != null;
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_States = new List<AnimationState>();
        List<AnimationState> m_Queue = new List<AnimationState>();
        AnimationClip m_Clip;

        internal override void ResetForClone()
        {
            base.ResetForClone();
            var old = m_States;
            m_States = new List<AnimationState>(); m_Queue = new List<AnimationState>();
            foreach (var s in old) { var n = AddState(s.clip, s.name); n.wrapMode = s.wrapMode; n.layer = s.layer; n.speed = s.speed; n.blendMode = s.blendMode; }
        }

        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        // The default clip; as in the inspector, it is one of the component's states.
        public AnimationClip clip { get => m_Clip; set { m_Clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); } }
        public bool isPlaying { get { foreach (var s in m_States) if (s.enabled) return true; return false; } }
        public bool IsPlaying(string name) => this[name]?.enabled == true;
        public AnimationState this[string name] { get { foreach (var s in m_States) if (s.name == name) return s; return null; } }
        public IEnumerator GetEnumerator() => m_States.ToArray().GetEnumerator();

        AnimationState AddState(AnimationClip c, string name) { var s = new AnimationState(this, c, name, wrapMode); m_States.Add(s); return s; }
        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) throw new NullReferenceException("AddClip: clip is null");
            var s = this[newName];
            if (s != null) s.clip = clip; else AddState(clip, newName);
        }
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public void RemoveClip(AnimationClip clip) { foreach (var s in m_States.FindAll(s => s.clip == clip)) Drop(s); }
        void Drop(AnimationState s) { m_States.Remove(s); m_Queue.Remove(s); s.m_Owner = null; s.enabled = false; }

        public bool Play() => m_Clip != null && Play(m_Clip.name);
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        public bool Play(string animation, PlayMode mode)
        {
            var s = this[animation];
            if (s == null) { Debug.LogWarning($"The animation state {animation} could not be played because it couldn't be found!"); return false; }
            StopOthers(s, mode);
            s.enabled = true; s.weight = 1f; s.m_FadeTarget = -1f;
            return true;
        }
        void StopOthers(AnimationState keep, PlayMode mode)
        {
            foreach (var o in m_States) if (o != keep && (mode == PlayMode.StopAll || o.layer == keep.layer)) o.Halt();
            m_Queue.Remove(keep);
        }

        public void CrossFade(string animation, float fadeLength) => CrossFade(animation, fadeLength, PlayMode.StopSameLayer);
        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            var s = this[animation];
            if (s == null) { Debug.LogWarning($"The animation state {animation} could not be played because it couldn't be found!"); return; }
            if (fadeLength <= 0f) { Play(animation, mode); return; }
            foreach (var o in m_States)
                if (o != s && o.enabled && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.m_FadeTarget = 0f; o.m_FadeSpeed = Math.Max(o.weight, 1e-3f) / fadeLength; }
            m_Queue.Remove(s);
            if (!s.enabled) s.enabled = true;
            s.m_FadeTarget = 1f; s.m_FadeSpeed = 1f / fadeLength;
        }

        public AnimationState PlayQueued(string animation, QueueMode queue) => PlayQueued(animation, queue, PlayMode.StopSameLayer);
        public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode)
        {
            var s = this[animation];
            if (s == null) return null;
            if (queue == QueueMode.PlayNow || !m_States.Exists(o => o.enabled && o.layer == s.layer)) { s.time = 0f; Play(animation, mode); }
            else if (!m_Queue.Contains(s)) m_Queue.Add(s);
            return s;
        }

        public void Stop() { foreach (var s in m_States) s.Halt(); m_Queue.Clear(); }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.Halt(); m_Queue.Remove(s); } }
        public void Rewind() { foreach (var s in m_States) s.time = 0f; }

        void Update()
        {
            float dt = Time.deltaTime;
            foreach (var s in m_States.ToArray())
            {
                if (!s.enabled || s.m_Owner == null) continue;
                if (s.m_FadeTarget >= 0f)
                {
                    s.weight = Mathf.MoveTowards(s.weight, s.m_FadeTarget, s.m_FadeSpeed * dt);
                    if (s.weight == s.m_FadeTarget) { if (s.m_FadeTarget == 0f) { s.Halt(); continue; } s.m_FadeTarget = -1f; }
                }
                float prev = s.time, len = s.length;
                s.time += dt * s.speed;
                var wrap = s.Wrap;
                bool ended = (wrap == WrapMode.Once) && (s.speed >= 0f ? s.time >= len : s.time <= 0f);
                Fire(s, prev, ended ? (s.speed >= 0f ? len : 0f) : s.time, ended, wrap);
                if (ended && s.m_Owner != null) s.Halt();
            }
            for (int i = 0; i < m_Queue.Count; i++)
            {
                var q = m_Queue[i];
                if (m_States.Exists(o => o.enabled && o.layer == q.layer)) continue;
                m_Queue.RemoveAt(i--);
                q.time = 0f; Play(q.name, PlayMode.StopSameLayer);
            }
        }

        // Events whose time is passed in [a, b) (or up to b inclusive when the state ends) go to the GameObject's scripts, as SendMessage does.
        void Fire(AnimationState s, float a, float b, bool inclusive, WrapMode wrap)
        {
            var evs = s.clip?.Events;
            if (evs == null || evs.Length == 0 || a == b) return;
            float lo = Math.Min(a, b), hi = Math.Max(a, b), len = s.length;
            bool cyc = len > 0f && (wrap == WrapMode.Loop || wrap == WrapMode.PingPong);
            int k0 = cyc ? (int)Math.Floor(lo / len) : 0, k1 = cyc ? (int)Math.Floor(hi / len) : 0;
            for (int k = k0; k <= k1; k++)
                foreach (var ev in evs)
                {
                    float t = k * len + ev.time;
                    if (t >= lo && (t < hi || inclusive && t == hi)) Send(ev);
                }
        }

        void Send(AnimationEvent ev)
        {
            bool got = false;
            foreach (var c in gameObject.GetComponents<MonoBehaviour>())
            {
                var m = Lifecycle.Method(c.GetType(), ev.functionName);
                if (m == null) continue;
                got = true;
                var ps = m.GetParameters();
                object arg = null;
                if (ps.Length == 1)
                {
                    var pt = ps[0].ParameterType;
                    arg = pt == typeof(AnimationEvent) ? ev : pt == typeof(string) ? ev.stringParameter : pt == typeof(int) ? ev.intParameter
                        : pt == typeof(float) ? ev.floatParameter : typeof(Object).IsAssignableFrom(pt) ? ev.objectReferenceParameter : null;
                }
                Lifecycle.Call(c, m, arg);
            }
            if (!got) Debug.LogError($"'{name}' AnimationEvent '{ev.functionName}' has no receiver! Are you missing a component?");
        }
    }

    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] m_Keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public AnimationCurve() : this(new Keyframe[0]) { }
        public Keyframe[] keys { get => (Keyframe[])m_Keys.Clone(); set { m_Keys = value != null ? (Keyframe[])value.Clone() : new Keyframe[0]; Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); } }
        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public float Evaluate(float time)
        {
            int n = m_Keys.Length;
            if (n == 0) return 0f;
            if (n == 1) return m_Keys[0].value;
            float t0 = m_Keys[0].time, t1 = m_Keys[n - 1].time, span = t1 - t0;
            if (span > 0f && (time < t0 || time > t1))
            {
                var w = time < t0 ? preWrapMode : postWrapMode;
                if (w == WrapMode.Loop) time = t0 + Mathf.Repeat(time - t0, span);
                else if (w == WrapMode.PingPong) time = t0 + Mathf.PingPong(time - t0, span);
            }
            if (time <= t0) return m_Keys[0].value;
            if (time >= t1) return m_Keys[n - 1].value;
            int i = 0;
            while (m_Keys[i + 1].time < time) i++;
            Keyframe a = m_Keys[i], b = m_Keys[i + 1];
            float dt = b.time - a.time;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent) || dt <= 0f) return a.value;
            float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
    }
}
