// Stand-in for Unity's Mesh and CombineInstance: vertex data kept in arrays (getters hand out copies, as Unity); bounds and combining are computed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Vector2[] uv0 = new Vector2[0], uv1 = new Vector2[0];
        List<int[]> subs = new List<int[]> { new int[0] };

        public Mesh() { }

        static T[] Copy<T>(T[] a) => a != null ? (T[])a.Clone() : new T[0];
        public Vector3[] vertices { get => Copy(verts); set { verts = Copy(value); RecalculateBounds(); } }
        public Vector2[] uv { get => Copy(uv0); set => uv0 = Copy(value); }
        public Vector2[] uv2 { get => Copy(uv1); set => uv1 = Copy(value); }
        public int vertexCount => verts.Length;
        public Bounds bounds { get; set; }

        public int[] triangles
        {
            get { var all = new List<int>(); foreach (var s in subs) all.AddRange(s); return all.ToArray(); }
            set { Check(value); subs = new List<int[]> { Copy(value) }; RecalculateBounds(); }
        }
        void Check(int[] t)
        {
            if (t == null) return;
            if (t.Length % 3 != 0) throw new ArgumentException("Failed setting triangles. The number of supplied triangle indices must be a multiple of 3.");
            foreach (var i in t) if (i < 0 || i >= verts.Length) throw new ArgumentException("Failed setting triangles. Some indices are referencing out of bounds vertices.");
        }

        public void Clear() => Clear(true);
        /// <summary>
        /// keepVertexLayout is ignored: every array is emptied and one empty sub-mesh is left,
        /// whereas in Unity the flag decides whether the vertex attribute layout is kept.
        /// </summary>
        public void Clear(bool keepVertexLayout)
        {
            verts = new Vector3[0]; uv0 = new Vector2[0]; uv1 = new Vector2[0];
            subs = new List<int[]> { new int[0] }; bounds = default;
        }

        public void RecalculateBounds()
        {
            if (verts.Length == 0) { bounds = default; return; }
            var b = new Bounds(verts[0], Vector3.zero);
            foreach (var v in verts) b.Encapsulate(v);
            bounds = b;
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) => CombineMeshes(combine, mergeSubMeshes, true);
        // Appends every instance's vertices (moved by its matrix when useMatrices) and its chosen sub-mesh's triangles (one sub-mesh each unless merged).
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var v = new List<Vector3>(); var a = new List<Vector2>(); var b = new List<Vector2>();
            var parts = new List<int[]>();
            bool hasA = true, hasB = true;
            foreach (var ci in combine)
            {
                var m = ci.mesh;
                if (m == null) continue;
                int baseIndex = v.Count, count = m.verts.Length;
                var mx = useMatrices ? ci.transform : Matrix4x4.identity;
                foreach (var p in m.verts) v.Add(mx.MultiplyPoint3x4(p));
                hasA &= m.uv0.Length == count; hasB &= m.uv1.Length == count;
                if (hasA) a.AddRange(m.uv0);
                if (hasB) b.AddRange(m.uv1);
                var src = ci.subMeshIndex < m.subs.Count ? m.subs[ci.subMeshIndex] : new int[0];
                parts.Add(Array.ConvertAll(src, i => i + baseIndex));
            }
            Clear();
            verts = v.ToArray();
            if (hasA) uv0 = a.ToArray();
            if (hasB) uv1 = b.ToArray();
            if (mergeSubMeshes) { var all = new List<int>(); parts.ForEach(all.AddRange); subs = new List<int[]> { all.ToArray() }; }
            else subs = parts.Count > 0 ? parts : new List<int[]> { new int[0] };
            RecalculateBounds();
        }
    }
}
