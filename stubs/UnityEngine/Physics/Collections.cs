// Stand-in for Unity.Collections (NativeArray over a managed array) and Unity.Jobs (jobs run at once, a handle is always complete).
using System;
using System.Collections;
using System.Collections.Generic;
namespace Unity.Collections
{
    public enum Allocator { Invalid = 0, None = 1, Temp = 2, TempJob = 3, Persistent = 4 }
    public enum NativeArrayOptions { UninitializedMemory = 0, ClearMemory = 1 }

    public struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        T[] m;
        public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory) { m = new T[length]; }
        public NativeArray(T[] array, Allocator allocator) { m = (T[])array.Clone(); }
        public int Length => m?.Length ?? 0;
        public bool IsCreated => m != null;
        public T this[int index] { get => m[index]; set => m[index] = value; }
        public void Dispose() => m = null;
        public T[] ToArray() => m == null ? Array.Empty<T>() : (T[])m.Clone();
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)(m ?? Array.Empty<T>())).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(NativeArray<T> o) => ReferenceEquals(m, o.m);
        public override bool Equals(object o) => o is NativeArray<T> a && Equals(a);
        public override int GetHashCode() => m?.GetHashCode() ?? 0;
    }
}
namespace Unity.Collections.LowLevel.Unsafe
{
    public static class UnsafeUtility
    {
        public static int SizeOf<T>() where T : struct => System.Runtime.CompilerServices.Unsafe.SizeOf<T>();
    }
}
namespace Unity.Jobs
{
    public struct JobHandle
    {
        public bool IsCompleted => true;
        public void Complete() { }
    }
}
