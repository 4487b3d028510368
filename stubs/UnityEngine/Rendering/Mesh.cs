// Stand-in for Unity's Mesh and CombineInstance: vertex data kept in arrays (getters hand out copies, as Unity); normals, bounds and combining are computed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
        public Vector4 lightmapScaleOffset { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] verts = new Vector3[0], norms = new Vector3[0];
        Vector4[] tans = new Vector4[0];
        Vector2[] uv0 = new Vector2[0], uv1 = new Vector2[0];
        Color[] cols = new Color[0];
        List<int[]> subs = new List<int[]> { new int[0] };

        public Mesh() { }

        static T[] Copy<T>(T[] a) => a != null ? (T[])a.Clone() : new T[0];
        public Vector3[] vertices { get => Copy(verts); set { verts = Copy(value); RecalculateBounds(); } }
        public Vector3[] normals { get => Copy(norms); set => norms = Copy(value); }
        public Vector4[] tangents { get => Copy(tans); set => tans = Copy(value); }
        public Vector2[] uv { get => Copy(uv0); set => uv0 = Copy(value); }
        public Vector2[] uv2 { get => Copy(uv1); set => uv1 = Copy(value); }
        public Color[] colors { get => Copy(cols); set => cols = Copy(value); }
        public int vertexCount => verts.Length;
        public Bounds bounds { get; set; }
        public bool isReadable => true;

        public int subMeshCount
        {
            get => subs.Count;
            set { subs = new List<int[]>(subs); while (subs.Count < value) subs.Add(new int[0]); if (value >= 0 && subs.Count > value) subs.RemoveRange(value, subs.Count - value); }
        }
        public int[] triangles
        {
            get { var all = new List<int>(); foreach (var s in subs) all.AddRange(s); return all.ToArray(); }
            set { Check(value); subs = new List<int[]> { Copy(value) }; RecalculateBounds(); }
        }
        public int[] GetTriangles(int submesh) => Copy(subs[submesh]);
        public void SetTriangles(int[] triangles, int submesh) { Check(triangles); subMeshCount = Math.Max(subs.Count, submesh + 1); subs[submesh] = Copy(triangles); RecalculateBounds(); }
        public void SetTriangles(List<int> triangles, int submesh) => SetTriangles(triangles.ToArray(), submesh);
        void Check(int[] t)
        {
            if (t == null) return;
            if (t.Length % 3 != 0) throw new ArgumentException("Failed setting triangles. The number of supplied triangle indices must be a multiple of 3.");
            foreach (var i in t) if (i < 0 || i >= verts.Length) throw new ArgumentException("Failed setting triangles. Some indices are referencing out of bounds vertices.");
        }

        public void Clear() => Clear(true);
        public void Clear(bool keepVertexLayout)
        {
            verts = new Vector3[0]; norms = new Vector3[0]; tans = new Vector4[0]; uv0 = new Vector2[0]; uv1 = new Vector2[0]; cols = new Color[0];
            subs = new List<int[]> { new int[0] }; bounds = default;
        }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }

        internal void CopyFrom(Mesh m)
        {
            verts = Copy(m.verts); norms = Copy(m.norms); tans = Copy(m.tans); uv0 = Copy(m.uv0); uv1 = Copy(m.uv1); cols = Copy(m.cols);
            subs = m.subs.ConvertAll(Copy); bounds = m.bounds;
        }

        public void RecalculateBounds()
        {
            if (verts.Length == 0) { bounds = default; return; }
            var b = new Bounds(verts[0], Vector3.zero);
            foreach (var v in verts) b.Encapsulate(v);
            bounds = b;
        }

        // Area-weighted face normals summed per vertex.
        public void RecalculateNormals()
        {
            var n = new Vector3[verts.Length];
            foreach (var s in subs)
                for (int i = 0; i + 2 < s.Length; i += 3)
                {
                    var f = Vector3.Cross(verts[s[i + 1]] - verts[s[i]], verts[s[i + 2]] - verts[s[i]]);
                    n[s[i]] += f; n[s[i + 1]] += f; n[s[i + 2]] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            norms = n;
        }

        public void CombineMeshes(CombineInstance[] combine) => CombineMeshes(combine, true, true);
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) => CombineMeshes(combine, mergeSubMeshes, true);
        // Appends every instance's vertices (moved by its matrix when useMatrices) and its chosen sub-mesh's triangles (one sub-mesh each unless merged).
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var v = new List<Vector3>(); var n = new List<Vector3>(); var t = new List<Vector4>(); var a = new List<Vector2>(); var b = new List<Vector2>(); var c = new List<Color>();
            var parts = new List<int[]>();
            bool hasN = true, hasT = true, hasA = true, hasB = true, hasC = true;
            foreach (var ci in combine)
            {
                var m = ci.mesh;
                if (m == null) continue;
                int baseIndex = v.Count, count = m.verts.Length;
                var mx = useMatrices ? ci.transform : Matrix4x4.identity;
                foreach (var p in m.verts) v.Add(mx.MultiplyPoint3x4(p));
                hasN &= m.norms.Length == count; hasT &= m.tans.Length == count; hasA &= m.uv0.Length == count; hasB &= m.uv1.Length == count; hasC &= m.cols.Length == count;
                if (hasN) foreach (var p in m.norms) n.Add(mx.MultiplyVector(p).normalized);
                if (hasT) foreach (var p in m.tans) { var d = mx.MultiplyVector(new Vector3(p.x, p.y, p.z)).normalized; t.Add(new Vector4(d.x, d.y, d.z, p.w)); }
                if (hasA) a.AddRange(m.uv0);
                if (hasB) b.AddRange(m.uv1);
                if (hasC) c.AddRange(m.cols);
                var src = ci.subMeshIndex < m.subs.Count ? m.subs[ci.subMeshIndex] : new int[0];
                parts.Add(Array.ConvertAll(src, i => i + baseIndex));
            }
            Clear();
            verts = v.ToArray();
            if (hasN) norms = n.ToArray();
            if (hasT) tans = t.ToArray();
            if (hasA) uv0 = a.ToArray();
            if (hasB) uv1 = b.ToArray();
            if (hasC) cols = c.ToArray();
            if (mergeSubMeshes) { var all = new List<int>(); parts.ForEach(all.AddRange); subs = new List<int[]> { all.ToArray() }; }
            else subs = parts.Count > 0 ? parts : new List<int[]> { new int[0] };
            RecalculateBounds();
        }
    }
}
