// Stand-in for Unity's ParticleSystem (modules, MinMaxCurve/MinMaxGradient, Gradient) and ParticleSystemRenderer: particles are emitted, move and die in a plain simulation; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemCurveMode { Constant = 0, Curve = 1, TwoCurves = 2, TwoConstants = 3 }
    public enum ParticleSystemGradientMode { Color = 0, Gradient = 1, TwoColors = 2, TwoGradients = 3, RandomColor = 4 }
    public enum ParticleSystemShapeType { Sphere = 0, Hemisphere = 2, Cone = 4, Box = 5, Mesh = 6, ConeVolume = 8, Circle = 10, SingleSidedEdge = 12, Donut = 17, Rectangle = 18 }
    public enum ParticleSystemShapeMultiModeValue { Random = 0, Loop = 1, PingPong = 2, BurstSpread = 3 }
    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color col, float time) { color = col; this.time = time; } }
    public struct GradientAlphaKey { public float alpha; public float time; public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; } }

    [Serializable]
    public class Gradient
    {
        GradientColorKey[] m_Colors = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        GradientAlphaKey[] m_Alphas = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
        /// <summary>
        /// Neither key array can be set here, so every Gradient evaluates to opaque white; Unity
        /// lets the keys be set.
        /// </summary>
        public GradientColorKey[] colorKeys => (GradientColorKey[])m_Colors.Clone();
        public GradientAlphaKey[] alphaKeys => (GradientAlphaKey[])m_Alphas.Clone();
        public Color Evaluate(float time)
        {
            var c = Blend(m_Colors.Length, i => m_Colors[i].time, (i, j, t) => Color.Lerp(m_Colors[i].color, m_Colors[j].color, t), time, Color.white);
            c.a = Blend(m_Alphas.Length, i => m_Alphas[i].time, (i, j, t) => Mathf.Lerp(m_Alphas[i].alpha, m_Alphas[j].alpha, t), time, 1f);
            return c;
        }
        static T Blend<T>(int n, Func<int, float> at, Func<int, int, float, T> lerp, float t, T none)
        {
            if (n == 0) return none;
            if (t <= at(0)) return lerp(0, 0, 0f);
            for (int i = 0; i < n - 1; i++) if (t <= at(i + 1)) return lerp(i, i + 1, (t - at(i)) / Math.Max(at(i + 1) - at(i), 1e-6f));
            return lerp(n - 1, n - 1, 0f);
        }
    }

    public partial class ParticleSystem
    {
        [Serializable]
        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) : this() { mode = ParticleSystemCurveMode.Constant; constantMax = constant; curveMultiplier = 1f; }
            public ParticleSystemCurveMode mode { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float constant => constantMax;
            public float curveMultiplier { get; set; }
            public AnimationCurve curveMin { get; set; }
            public AnimationCurve curveMax { get; set; }
            public float Evaluate(float time) => Evaluate(time, 1f);
            public float Evaluate(float time, float lerpFactor) => mode switch
            {
                ParticleSystemCurveMode.TwoConstants => Mathf.Lerp(constantMin, constantMax, lerpFactor),
                ParticleSystemCurveMode.Curve => (curveMax?.Evaluate(time) ?? 0f) * curveMultiplier,
                ParticleSystemCurveMode.TwoCurves => Mathf.Lerp(curveMin?.Evaluate(time) ?? 0f, curveMax?.Evaluate(time) ?? 0f, lerpFactor) * curveMultiplier,
                _ => constantMax,
            };
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        [Serializable]
        public struct MinMaxGradient
        {
            public MinMaxGradient(Color color) : this() { mode = ParticleSystemGradientMode.Color; colorMax = color; }
            public MinMaxGradient(Gradient gradient) : this() { mode = ParticleSystemGradientMode.Gradient; gradientMax = gradient; }
            public ParticleSystemGradientMode mode { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public Color color => colorMax;
            public Gradient gradientMin { get; set; }
            public Gradient gradientMax { get; set; }
            public Gradient gradient => gradientMax;
            public Color Evaluate(float time, float lerpFactor) => mode switch
            {
                ParticleSystemGradientMode.TwoColors => Color.Lerp(colorMin, colorMax, lerpFactor),
                ParticleSystemGradientMode.Gradient or ParticleSystemGradientMode.RandomColor => gradientMax?.Evaluate(mode == ParticleSystemGradientMode.Gradient ? time : lerpFactor) ?? Color.white,
                ParticleSystemGradientMode.TwoGradients => Color.Lerp(gradientMin?.Evaluate(time) ?? Color.white, gradientMax?.Evaluate(time) ?? Color.white, lerpFactor),
                _ => colorMax,
            };
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }

        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float startSize { get; set; }
            public Color32 startColor { get; set; }
            public float startLifetime { get; set; }
            public float remainingLifetime { get; set; }
        }

        // Module state lives in the system; the module structs read and write through to it, as in Unity.
        internal sealed class Data
        {
            public float duration = 5f, simulationSpeed = 1f; public bool loop = true, playOnAwake = true; public int maxParticles = 1000;
            public MinMaxCurve startDelay = 0f, startLifetime = 5f, startSpeed = 5f, startSize = 1f; public MinMaxGradient startColor = Color.white;
            public bool emission = true; public MinMaxCurve rateOverTime = 10f;
            public bool shape = true; public ParticleSystemShapeType shapeType = ParticleSystemShapeType.Cone;
            public float angle = 25f, radius = 1f, radiusThickness = 1f, arc = 360f, arcSpread, length = 5f; public ParticleSystemShapeMultiModeValue arcMode;
            public Vector3 position, scale = Vector3.one;
            public bool colorOverLifetime; public MinMaxGradient lifeColor = new Gradient();
            public bool sizeOverLifetime; public float sizeMultiplier = 1f; public MinMaxCurve sizeX = 1f, sizeY = 1f, sizeZ = 1f;
            public bool trails;
            public Data Copy() => (Data)MemberwiseClone();
        }

        public struct MainModule
        {
            internal Data d;
            public float duration { get => d.duration; set => d.duration = value; }
            public bool loop { get => d.loop; set => d.loop = value; }
            /// <summary>
            /// Read-only here, while Unity's MainModule also lets startDelay and startColor be set.
            /// </summary>
            public MinMaxCurve startDelay => d.startDelay;
            public MinMaxCurve startLifetime { get => d.startLifetime; set => d.startLifetime = value; }
            public MinMaxGradient startColor => d.startColor;
        }
        public struct EmissionModule
        {
            internal Data d;
            public bool enabled { get => d.emission; set => d.emission = value; }
        }
        /// <summary>
        /// Every property is read-only here and Spawn never reads this module; in Unity these can
        /// be set, and an enabled shape decides where particles start and which way they move.
        /// </summary>
        public struct ShapeModule
        {
            internal Data d;
            public bool enabled => d.shape;
            public ParticleSystemShapeType shapeType => d.shapeType;
            public float angle => d.angle;
            public float radius => d.radius;
            public float radiusThickness => d.radiusThickness;
            public float arc => d.arc;
            public ParticleSystemShapeMultiModeValue arcMode => d.arcMode;
            public float arcSpread => d.arcSpread;
            public float length => d.length;
            public Vector3 position => d.position;
            public Vector3 scale => d.scale;
        }
        /// <summary>
        /// Read-only here and never applied by Advance, so a particle keeps its start color; in
        /// Unity this module can be set and, when enabled, tints particles over their lifetime.
        /// </summary>
        public struct ColorOverLifetimeModule
        {
            internal Data d;
            public bool enabled => d.colorOverLifetime;
            public MinMaxGradient color => d.lifeColor;
        }
        /// <summary>
        /// Read-only here and never applied by Advance, so a particle keeps its start size; in
        /// Unity this module can be set and, when enabled, scales particles over their lifetime.
        /// </summary>
        public struct SizeOverLifetimeModule
        {
            internal Data d;
            public bool enabled => d.sizeOverLifetime;
            public float sizeMultiplier => d.sizeMultiplier;
            public MinMaxCurve x => d.sizeX;
            public MinMaxCurve y => d.sizeY;
            public MinMaxCurve z => d.sizeZ;
        }
        public struct TrailModule
        {
            internal Data d;
            public bool enabled { get => d.trails; set => d.trails = value; }
        }
    }

    [RequireComponent(typeof(ParticleSystemRenderer))]
    public sealed partial class ParticleSystem : Component
    {
        enum Run { Stopped, Playing, Paused }
        Data d = new Data();
        List<Particle> m_Particles = new List<Particle>();
        Run m_Run; bool m_Emitting; float m_Time, m_Elapsed, m_EmitAcc;
        System.Random m_Rng;

        internal override void ResetForClone() { base.ResetForClone(); d = d.Copy(); m_Particles = new List<Particle>(); m_Run = Run.Stopped; m_Emitting = false; m_Time = m_Elapsed = m_EmitAcc = 0f; m_Rng = null; }

        public MainModule main => new MainModule { d = d };
        public EmissionModule emission => new EmissionModule { d = d };
        public ShapeModule shape => new ShapeModule { d = d };
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule { d = d };
        public SizeOverLifetimeModule sizeOverLifetime => new SizeOverLifetimeModule { d = d };
        public TrailModule trails => new TrailModule { d = d };

        public bool useAutoRandomSeed { get; set; } = true;
        public uint randomSeed { get; set; }
        public int particleCount => m_Particles.Count;
        public bool isPlaying => m_Run == Run.Playing;

        List<ParticleSystem> Systems(bool withChildren) => withChildren ? new List<ParticleSystem>(GetComponentsInChildren<ParticleSystem>(true)) : new List<ParticleSystem> { this };

        public void Play() => Play(true);
        public void Play(bool withChildren) { foreach (var p in Systems(withChildren)) p.PlaySelf(); }
        void PlaySelf()
        {
            if (m_Run == Run.Paused) { m_Run = Run.Playing; return; }
            if (m_Run == Run.Playing && m_Emitting) return;
            m_Time = m_Elapsed = m_EmitAcc = 0f; m_Emitting = true; m_Run = Run.Playing;
        }
        public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            foreach (var p in Systems(withChildren))
            {
                p.m_Emitting = false;
                if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) p.m_Particles.Clear();
                if (p.m_Particles.Count == 0) p.m_Run = Run.Stopped;
            }
        }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) { foreach (var p in Systems(withChildren)) { p.m_Particles.Clear(); if (!p.m_Emitting) p.m_Run = Run.Stopped; } }
        public void Simulate(float t) => Simulate(t, true, true);
        // As Unity: the system is left paused at the simulated time.
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (var p in Systems(withChildren))
            {
                if (restart || p.m_Run == Run.Stopped) { p.m_Particles.Clear(); p.m_Time = p.m_Elapsed = p.m_EmitAcc = 0f; p.m_Emitting = true; }
                p.m_Run = Run.Playing; p.Advance(t); if (p.m_Run == Run.Playing) p.m_Run = Run.Paused;
            }
        }
        public bool IsAlive() => IsAlive(true);
        public bool IsAlive(bool withChildren) { foreach (var p in Systems(withChildren)) if (p.m_Run != Run.Stopped && (p.m_Particles.Count > 0 || p.m_Emitting)) return true; return false; }
        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, m_Particles.Count);
            m_Particles.CopyTo(0, particles, 0, n);
            return n;
        }
        // Called by the project's profiler through reflection, as on Unity's own internal method.
        bool CalculateEffectUIData(ref int particleCount, ref float fastestParticle, ref float slowestParticle)
        {
            particleCount = m_Particles.Count;
            foreach (var p in m_Particles) { float v = p.velocity.magnitude; fastestParticle = Math.Max(fastestParticle, v); slowestParticle = Math.Min(slowestParticle, v); }
            return true;
        }

        void OnEnable() { if (d.playOnAwake) PlaySelf(); }
        void OnDisable() { m_Particles.Clear(); m_Emitting = false; m_Run = Run.Stopped; }
        void Update() { if (m_Run == Run.Playing) Advance(Time.deltaTime * d.simulationSpeed); }

        void Advance(float dt)
        {
            for (int i = m_Particles.Count - 1; i >= 0; i--)
            {
                var p = m_Particles[i];
                p.remainingLifetime -= dt;
                if (p.remainingLifetime <= 0f) { m_Particles.RemoveAt(i); continue; }
                p.position += p.velocity * dt;
                m_Particles[i] = p;
            }
            if (m_Emitting)
            {
                m_Elapsed += dt;
                float delay = d.startDelay.Evaluate(0f), run = Math.Min(dt, m_Elapsed - delay);
                if (run > 0f)
                {
                    m_Time += run;
                    if (m_Time >= d.duration)
                    {
                        if (d.loop && d.duration > 0f) m_Time %= d.duration;
                        else { run -= m_Time - d.duration; m_Time = d.duration; m_Emitting = false; }
                    }
                    if (d.emission)
                    {
                        float nt = d.duration > 0f ? m_Time / d.duration : 0f;
                        m_EmitAcc += d.rateOverTime.Evaluate(nt) * run;
                        for (; m_EmitAcc >= 1f; m_EmitAcc -= 1f) if (m_Particles.Count < d.maxParticles) Spawn(nt);
                    }
                }
            }
            if (!m_Emitting && m_Particles.Count == 0) m_Run = Run.Stopped;
        }

        void Spawn(float nt)
        {
            m_Rng ??= useAutoRandomSeed ? new System.Random() : new System.Random((int)randomSeed);
            float r = (float)m_Rng.NextDouble(), life = d.startLifetime.Evaluate(nt, r);
            if (life <= 0f) return;
            var t = transform;
            // Each particle starts at the transform's position and moves along its forward axis at
            // startSpeed, unlike Unity, which takes the start point and direction from the shape
            // module when it is enabled.
            m_Particles.Add(new Particle
            {
                position = t.position, velocity = t.rotation * Vector3.forward * d.startSpeed.Evaluate(nt, r),
                startSize = d.startSize.Evaluate(nt, r), startColor = d.startColor.Evaluate(nt, r), startLifetime = life, remainingLifetime = life,
            });
        }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public float maxParticleSize { get; set; } = 0.5f;
        public Mesh mesh { get; set; }
    }
}
