// Stand-in for ThreadSafeCollections.LockFreeQueue<T>: a thread-safe FIFO; ConcurrentQueue does the work.
using System.Collections.Concurrent;

namespace ThreadSafeCollections
{
    public class LockFreeQueue<T>
    {
        readonly ConcurrentQueue<T> queue = new ConcurrentQueue<T>();
        public void Enqueue(T item) => queue.Enqueue(item);
        public bool Dequeue(out T item) => queue.TryDequeue(out item);
    }
}
