// Stand-in for Unity's Playables/Timeline (PlayableDirector, TimelineAsset, tracks and clips): director time advances and activation tracks switch their bound objects; animation tracks pose nothing.
using System;
using System.Collections.Generic;
using UnityEngine.Timeline;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
    public enum DirectorWrapMode { Hold = 0, Loop = 1, None = 2 }

    public abstract class PlayableAsset : ScriptableObject
    {
        /// <summary>
        /// This stub's default duration is 0, where Unity's PlayableAsset returns an infinite
        /// default duration. ActivationPlayableAsset does not override it, so it reports 0.
        /// </summary>
        public virtual double duration => 0;
    }

    public class PlayableDirector : Behaviour
    {
        Dictionary<Object, Object> m_Bindings = new Dictionary<Object, Object>();
        Dictionary<GameObject, bool> m_Before = new Dictionary<GameObject, bool>();

        internal override void ResetForClone() { base.ResetForClone(); m_Bindings = new Dictionary<Object, Object>(m_Bindings); m_Before = new Dictionary<GameObject, bool>(); state = PlayState.Paused; time = 0; }

        public PlayableAsset playableAsset { get; set; }
        public bool playOnAwake { get; set; } = true;
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.Hold;
        public PlayState state { get; private set; }
        public double time { get; set; }
        public double duration => playableAsset != null ? playableAsset.duration : 0;

        public void SetGenericBinding(Object key, Object value) { if (key is null) return; if (value is null) m_Bindings.Remove(key); else m_Bindings[key] = value; }
        public Object GetGenericBinding(Object key) => key is not null && m_Bindings.TryGetValue(key, out var v) ? v : null;
        public void RebuildGraph() => Evaluate();

        public void Play()
        {
            if (playableAsset == null || state == PlayState.Playing) return;
            if (time == 0) { m_Before.Clear(); foreach (var (_, go) in Activations()) if (go != null) m_Before[go] = go.activeSelf; }
            state = PlayState.Playing;
            Evaluate();
        }
        public void Stop()
        {
            state = PlayState.Paused; time = 0;
            foreach (var (track, go) in Activations())
            {
                if (go == null) continue;
                switch (track.postPlaybackState)
                {
                    case ActivationTrack.PostPlaybackState.Active: go.SetActive(true); break;
                    case ActivationTrack.PostPlaybackState.Inactive: go.SetActive(false); break;
                    case ActivationTrack.PostPlaybackState.Revert: if (m_Before.TryGetValue(go, out var a)) go.SetActive(a); break;
                }
            }
        }

        // Each activation track shows its bound object while the director time is inside one of its clips.
        public void Evaluate()
        {
            foreach (var (track, go) in Activations())
            {
                if (go == null) continue;
                bool on = false;
                foreach (var c in track.GetClips()) if (time >= c.start && time < c.end) on = true;
                if (go.activeSelf != on) go.SetActive(on);
            }
        }

        IEnumerable<(ActivationTrack, GameObject)> Activations()
        {
            if (playableAsset is TimelineAsset tl)
                foreach (var t in tl.GetOutputTracks())
                    if (t is ActivationTrack at && !at.muted) yield return (at, GetGenericBinding(at) as GameObject);
        }

        void OnEnable() { if (playOnAwake) Play(); }
        void Update()
        {
            if (state != PlayState.Playing) return;
            time += Time.deltaTime;
            double d = duration;
            if (time >= d)
            {
                if (extrapolationMode == DirectorWrapMode.Loop && d > 0) time %= d;
                else if (extrapolationMode == DirectorWrapMode.Hold) time = d;
                else { Stop(); return; }
            }
            Evaluate();
        }
    }
}

namespace UnityEngine.Timeline
{
    using UnityEngine.Playables;

    public class TimelineClip
    {
        public double start { get; set; }
        public double duration { get; set; }
        public double end => start + duration;
        public string displayName { get; set; }
        public Object asset { get; set; }
    }

    public abstract class TrackAsset : PlayableAsset
    {
        readonly List<TimelineClip> m_Clips = new List<TimelineClip>();
        internal readonly List<TrackAsset> m_Children = new List<TrackAsset>();
        public bool muted { get; set; }
        public PlayableAsset parent { get; internal set; }
        public IEnumerable<TimelineClip> GetClips() => m_Clips.ToArray();
        public override double duration { get { double d = 0; foreach (var c in m_Clips) d = Math.Max(d, c.end); return d; } }
        internal virtual PlayableAsset CreateDefaultAsset() => null;

        // As Timeline: the new clip goes after the last one and lasts its asset's duration, or five seconds.
        public TimelineClip CreateDefaultClip()
        {
            var asset = CreateDefaultAsset();
            double len = asset != null && asset.duration > 0 && !double.IsInfinity(asset.duration) ? asset.duration : 5.0;
            var clip = new TimelineClip { start = duration, duration = len, asset = asset, displayName = asset != null ? asset.GetType().Name : name };
            m_Clips.Add(clip);
            return clip;
        }
    }

    public class AnimationPlayableAsset : PlayableAsset
    {
        public AnimationClip clip { get; set; }
        public override double duration => clip != null ? clip.length : 0;
    }
    public class ActivationPlayableAsset : PlayableAsset { }

    public class AnimationTrack : TrackAsset
    {
        internal override PlayableAsset CreateDefaultAsset() => ScriptableObject.CreateInstance<AnimationPlayableAsset>();
    }

    public class ActivationTrack : TrackAsset
    {
        public enum PostPlaybackState { Active = 0, Inactive = 1, Revert = 2, LeaveAsIs = 3 }
        public PostPlaybackState postPlaybackState { get; set; } = PostPlaybackState.LeaveAsIs;
        internal override PlayableAsset CreateDefaultAsset() => ScriptableObject.CreateInstance<ActivationPlayableAsset>();
    }

    public class TimelineAsset : PlayableAsset
    {
        readonly List<TrackAsset> m_Tracks = new List<TrackAsset>();
        public TimelineAsset() { }
        public T CreateTrack<T>(TrackAsset parent, string name) where T : TrackAsset, new()
        {
            var t = ScriptableObject.CreateInstance<T>();
            t.name = name ?? typeof(T).Name;
            t.parent = parent != null ? parent : this;
            if (parent != null) parent.m_Children.Add(t); else m_Tracks.Add(t);
            return t;
        }
        public IEnumerable<TrackAsset> GetOutputTracks()
        {
            var all = new List<TrackAsset>();
            void Walk(IEnumerable<TrackAsset> ts) { foreach (var t in ts) { all.Add(t); Walk(t.m_Children); } }
            Walk(m_Tracks);
            return all;
        }
        public override double duration { get { double d = 0; foreach (var t in GetOutputTracks()) d = Math.Max(d, t.duration); return d; } }
    }
}
