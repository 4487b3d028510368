/*
 * Generic priority queue contract: push an item, pop one, and test membership.
 */
namespace GraphCollection
{
    public interface IPriorityQueue<T>
    {
        void Push(T item);
        T Pop();
        bool Contains(T item);
    }
}
