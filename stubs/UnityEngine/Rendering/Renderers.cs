// Stand-in for Unity's renderers (Renderer, MeshRenderer, SkinnedMeshRenderer, TrailRenderer, SpriteRenderer) and MeshFilter: plain state, world bounds from the mesh, nothing drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }

    public class Renderer : Component
    {
        static readonly Dictionary<string, int> layerIds = new Dictionary<string, int> { ["Default"] = 0 };
        Material[] mats = new Material[0];
        HashSet<Material> own = new HashSet<Material>();   // the copies `material(s)` made for this renderer
        PropertySheet block;

        internal override void ResetForClone()
        {
            base.ResetForClone();
            mats = (Material[])mats.Clone(); own = new HashSet<Material>();
            if (block != null) { var b = new PropertySheet(); b.CopyFrom(block); block = b; }
        }

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unlike Unity, where this is true only while some camera renders the renderer, this stub
        /// checks only enabled and the GameObject's active state.
        /// </summary>
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName
        {
            get { foreach (var kv in layerIds) if (kv.Value == sortingLayerID) return kv.Key; return ""; }
            set { if (!layerIds.TryGetValue(value ?? "", out var id)) layerIds[value ?? ""] = id = layerIds.Count; sortingLayerID = id; }
        }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);

        public Material sharedMaterial { get => mats.Length > 0 ? mats[0] : null; set => sharedMaterials = new[] { value }; }
        public Material[] sharedMaterials { get => (Material[])mats.Clone(); set { mats = value != null ? (Material[])value.Clone() : new Material[0]; } }
        // As Unity: reading material(s) gives this renderer its own copies of the shared materials.
        public Material material
        {
            // Unity's material can also be set; this stub has only the getter.
            get { if (mats.Length == 0) return null; Own(0); return mats[0]; }
        }
        public Material[] materials
        {
            get { for (int i = 0; i < mats.Length; i++) Own(i); return (Material[])mats.Clone(); }
            set => sharedMaterials = value;
        }
        void Own(int i)
        {
            var m = mats[i];
            if (m == null || own.Contains(m)) return;
            mats[i] = new Material(m) { name = m.name + " (Instance)" };
            own.Add(mats[i]);
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) { block = null; return; }
            block ??= new PropertySheet(); block.CopyFrom(properties.props);
        }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { if (block != null) dest.props.CopyFrom(block); else dest.Clear(); }

        protected virtual Mesh BoundsMesh => GetComponent<MeshFilter>()?.sharedMesh;
        // World-space box around the mesh's local bounds under the transform (the position alone without a mesh).
        public Bounds bounds
        {
            get
            {
                var mesh = BoundsMesh; var t = transform;
                if (mesh == null) return new Bounds(t.position, Vector3.zero);
                var lb = mesh.bounds; var m = t.localToWorldMatrix;
                var b = new Bounds(m.MultiplyPoint3x4(lb.min), Vector3.zero);
                for (int i = 1; i < 8; i++)
                    b.Encapsulate(m.MultiplyPoint3x4(new Vector3((i & 1) != 0 ? lb.max.x : lb.min.x, (i & 2) != 0 ? lb.max.y : lb.min.y, (i & 4) != 0 ? lb.max.z : lb.min.z)));
                return b;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        protected override Mesh BoundsMesh => sharedMesh;
    }

    public class TrailRenderer : Renderer
    {
        /// <summary>
        /// No positions are ever added here, so this stays 0; in Unity it counts the trail's
        /// points.
        /// </summary>
        public int positionCount { get; private set; }
        public void Clear() => positionCount = 0;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
