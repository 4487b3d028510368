/*
 * Array-backed binary min-heap: element i has children 2i+1 and 2i+2, and no parent compares
 * greater than its children. Push appends and sifts the item up, and Pop moves the last item to
 * the root and sifts it down, both in O(log n). Equal items come out in no guaranteed order, and
 * Contains scans linearly.
 */
using System;
using System.Collections.Generic;

namespace GraphCollection
{
    // 二叉小根堆: Pop 取出 compare 最小的元素
    public class HeapPriorityQueue<T> : IPriorityQueue<T>
    {
        readonly List<T> heap;
        readonly Comparison<T> compare;

        public HeapPriorityQueue(Comparison<T> compare, int capacity = 16)
        {
            this.compare = compare;
            heap = new List<T>(capacity);
        }

        public int Count { get { return heap.Count; } }

        public void Clear()
        {
            heap.Clear();
        }

        public void Push(T item)
        {
            heap.Add(item);
            int i = heap.Count - 1;
            while (i > 0)
            {
                // The parent of i is (i-1)/2, so indices 5 and 6 both map to 2.
                int parent = (i - 1) >> 1;
                if (compare(heap[i], heap[parent]) >= 0)
                    break;
                Swap(i, parent);
                i = parent;
            }
        }

        public T Pop()
        {
            if (heap.Count == 0)
                throw new InvalidOperationException("priority queue is empty");
            T top = heap[0];
            int last = heap.Count - 1;
            // With one item left, last is 0, so the item is copied onto itself and then removed,
            // leaving an empty heap and skipping the loop.
            heap[0] = heap[last];
            heap.RemoveAt(last);
            int i = 0;
            int count = heap.Count;
            while (true)
            {
                int l = i * 2 + 1;
                if (l >= count)
                    break;
                int r = l + 1;
                // Swaps with the smaller child so the new parent is not greater than the other
                // child.
                int min = (r < count && compare(heap[r], heap[l]) < 0) ? r : l;
                if (compare(heap[min], heap[i]) >= 0)
                    break;
                Swap(i, min);
                i = min;
            }
            return top;
        }

        public bool Contains(T item)
        {
            return heap.Contains(item);
        }

        void Swap(int a, int b)
        {
            T tmp = heap[a];
            heap[a] = heap[b];
            heap[b] = tmp;
        }
    }
}
