// Stand-in for Unity's Camera: real perspective/orthographic point and ray maths against Screen or the target texture; Render() draws nothing but runs the camera scripts' render callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        Dictionary<CameraEvent, List<CommandBuffer>> buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
        internal override void ResetForClone()
        {
            base.ResetForClone();
            var b = new Dictionary<CameraEvent, List<CommandBuffer>>();
            foreach (var kv in buffers) b[kv.Key] = new List<CommandBuffer>(kv.Value);
            buffers = b;
        }

        // Live enabled cameras on active objects, by depth.
        static List<Camera> Live()
        {
            var l = new List<Camera>();
            foreach (var c in Component.s_Components) if (c is Camera cam && cam != null && cam.isActiveAndEnabled) l.Add(cam);
            return l.OrderBy(c => c.depth).ToList();
        }
        public static Camera main => Live().Find(c => c.CompareTag("MainCamera"));

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public bool allowHDR { get; set; } = true;
        public bool allowMSAA { get; set; } = true;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        float TargetW => targetTexture != null ? targetTexture.width : Screen.width;
        float TargetH => targetTexture != null ? targetTexture.height : Screen.height;
        public Rect pixelRect
        {
            get => new Rect(rect.x * TargetW, rect.y * TargetH, rect.width * TargetW, rect.height * TargetH);
        }
        public int pixelWidth => (int)pixelRect.width;
        public int pixelHeight => (int)pixelRect.height;
        public float aspect => pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;

        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView; orthographic = other.orthographic; orthographicSize = other.orthographicSize;
            nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth; cullingMask = other.cullingMask;
            clearFlags = other.clearFlags; backgroundColor = other.backgroundColor; targetTexture = other.targetTexture; rect = other.rect;
            depthTextureMode = other.depthTextureMode; useOcclusionCulling = other.useOcclusionCulling; allowHDR = other.allowHDR; allowMSAA = other.allowMSAA;
            var t = transform; var o = other.transform;
            if (t != null && o != null) { t.position = o.position; t.rotation = o.rotation; }
        }

        public Shader replacementShader { get; private set; }
        public string replacementTag { get; private set; }
        /// <summary>
        /// Only stored: Unity draws the camera's objects with this shader and picks subshaders by
        /// the tag, but Render here draws nothing and never reads either value.
        /// </summary>
        public void SetReplacementShader(Shader shader, string tag) { replacementShader = shader; replacementTag = tag; }
        public void ResetReplacementShader() { replacementShader = null; replacementTag = null; }

        // Nothing is drawn: a solid-colour clear leaves the target showing the background colour; the camera's scripts get
        // OnPreRender, OnRenderImage(source, destination) (source: a temporary holding that cleared image) and OnPostRender, as Unity calls them.
        public void Render()
        {
            if (targetTexture != null && clearFlags == CameraClearFlags.SolidColor) { targetTexture.px = null; targetTexture.clearColor = backgroundColor; }
            var scripts = Array.FindAll(GetComponents<MonoBehaviour>(), Lifecycle.Running);
            foreach (var mb in scripts) Lifecycle.Send(mb, "OnPreRender");
            var effects = Array.FindAll(scripts, mb => ImageEffect(mb.GetType()) != null);
            if (effects.Length > 0)
            {
                var src = RenderTexture.GetTemporary(Math.Max(1, pixelWidth), Math.Max(1, pixelHeight), 24);
                src.px = null; src.clearColor = clearFlags == CameraClearFlags.SolidColor ? backgroundColor : new Color(0, 0, 0, 0);
                for (int i = 0; i < effects.Length; i++)
                {
                    var dst = i == effects.Length - 1 ? targetTexture : RenderTexture.GetTemporary(src.width, src.height, 0);
                    try { ImageEffect(effects[i].GetType()).Invoke(effects[i], new object[] { src, dst }); }
                    catch (System.Reflection.TargetInvocationException ex) { Debug.LogException(ex.InnerException, effects[i]); }
                    RenderTexture.ReleaseTemporary(src);
                    src = dst;
                }
            }
            foreach (var mb in scripts) if (Lifecycle.Running(mb)) Lifecycle.Send(mb, "OnPostRender");
        }
        static readonly Dictionary<Type, System.Reflection.MethodInfo> effectMethods = new Dictionary<Type, System.Reflection.MethodInfo>();
        static System.Reflection.MethodInfo ImageEffect(Type t)
        {
            if (effectMethods.TryGetValue(t, out var m)) return m;
            for (var b = t; m == null && b != null && b != typeof(MonoBehaviour); b = b.BaseType)
                m = b.GetMethod("OnRenderImage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
            return effectMethods[t] = m;
        }
        // The frame's render step (for the player loop, after LateUpdate and before end-of-frame coroutines): every live camera renders, by depth.
        internal static void RenderFrame() { foreach (var c in Live()) if (c.isActiveAndEnabled) c.Render(); }

        /// <summary>
        /// Buffers are only stored per event (GetCommandBuffers hands out a copy of the list);
        /// Unity runs them at that event while rendering, but Render here never reads them.
        /// </summary>
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            if (!buffers.TryGetValue(evt, out var l)) buffers[evt] = l = new List<CommandBuffer>();
            l.Add(buffer);
        }
        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { if (buffers.TryGetValue(evt, out var l)) l.Remove(buffer); }
        public CommandBuffer[] GetCommandBuffers(CameraEvent evt) => buffers.TryGetValue(evt, out var l) ? l.ToArray() : new CommandBuffer[0];

        // Half extents of the view at distance z along the camera's forward axis.
        Vector2 Half(float z)
        {
            float hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            return new Vector2(hh * aspect, hh);
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var t = transform;
            var l = Quaternion.Inverse(t.rotation) * (position - t.position);
            var h = Half(l.z);
            return new Vector3(h.x == 0 ? 0.5f : 0.5f + l.x / (2 * h.x), h.y == 0 ? 0.5f : 0.5f + l.y / (2 * h.y), l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var t = transform; var h = Half(position.z);
            return t.position + t.rotation * new Vector3((position.x - 0.5f) * 2 * h.x, (position.y - 0.5f) * 2 * h.y, position.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 p) { var r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { var r = pixelRect; return new Vector3(r.width == 0 ? 0 : (p.x - r.x) / r.width, r.height == 0 ? 0 : (p.y - r.y) / r.height, p.z); }
        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));
        // Rays start on the near plane: from the eye outwards (perspective) or along forward (orthographic).
        public Ray ViewportPointToRay(Vector3 position)
        {
            var o = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(o, orthographic ? transform.forward : (o - transform.position).normalized);
        }
        public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));
    }
}

namespace UnityEngine.Rendering
{
    public enum CameraEvent { BeforeDepthTexture, AfterDepthTexture, BeforeDepthNormalsTexture, AfterDepthNormalsTexture, BeforeGBuffer, AfterGBuffer, BeforeLighting, AfterLighting, BeforeFinalPass, AfterFinalPass, BeforeForwardOpaque, AfterForwardOpaque, BeforeImageEffectsOpaque, AfterImageEffectsOpaque, BeforeSkybox, AfterSkybox, BeforeForwardAlpha, AfterForwardAlpha, BeforeImageEffects, AfterImageEffects, AfterEverything, BeforeReflections, AfterReflections, BeforeHaloAndLensFlares, AfterHaloAndLensFlares }

    // A list of recorded commands; nothing is executed.
    public class CommandBuffer
    {
        public readonly struct Command
        {
            public Command(string op, object[] args) { this.op = op; this.args = args; }
            public readonly string op; public readonly object[] args;
        }
        readonly List<Command> cmds = new List<Command>();
        public string name { get; set; } = "";
        /// <summary>
        /// Unity's CommandBuffer exposes no list of its commands; this one records each call as an
        /// op name with its arguments, and DrawMesh is the only call it records.
        /// </summary>
        public IReadOnlyList<Command> commands => cmds;
        public void Clear() => cmds.Clear();
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material) => DrawMesh(mesh, matrix, material, 0, -1);
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex, int shaderPass) => cmds.Add(new Command("DrawMesh", new object[] { mesh, matrix, material, submeshIndex, shaderPass }));
    }
}
