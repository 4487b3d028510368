// Stand-in for Unity.Collections (NativeArray over a managed array) and Unity.Jobs (JobHandle).
using System;
using System.Collections;
using System.Collections.Generic;
namespace Unity.Collections
{
    public struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        /// <summary>
        /// Nothing here ever sets m, so Length stays 0; Unity's NativeArray is allocated with a
        /// length by its constructor.
        /// </summary>
        T[] m;
        public int Length => m?.Length ?? 0;
        public T this[int index] { get => m[index]; set => m[index] = value; }
        public void Dispose() => m = null;
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)(m ?? Array.Empty<T>())).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(NativeArray<T> o) => ReferenceEquals(m, o.m);
        public override bool Equals(object o) => o is NativeArray<T> a && Equals(a);
        public override int GetHashCode() => m?.GetHashCode() ?? 0;
    }
}
namespace Unity.Collections.LowLevel.Unsafe
{
    // The namespace Lua_UnityEngine_OverlapSphereCommand imports; nothing in it is called.
    public static class UnsafeUtility { }
}
namespace Unity.Jobs
{
    public struct JobHandle
    {
    }
}
