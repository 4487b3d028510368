/*
 * Fixed-capacity stack used as an object pool. Free pushes until the capacity is reached and then
 * drops the item; Get pops the most recent one and returns null when empty.
 */
using UnityEngine;
using UnityEngine.UI;
using daldarel.Misc;

namespace daldarel
{
    internal class Pool<T> where T : class
    {
        int cnt;
        int capacity;
        T[] data;

        public Pool(int cy)
        {
            capacity = cy;
            data = new T[cy];
            cnt = 0;
        }

        public void Free(T t)
        {
            if (cnt == capacity)
            {
                return;
            }

            data[cnt] = t;
            ++cnt;
        }

        public T Get()
        {
            if (cnt == 0)
            {
                return null;
            }

            // The slot is cleared so the pool keeps no reference to an object it has handed out.
            var ret = data[cnt - 1];
            data[cnt - 1] = null;
            --cnt;
            return ret;
        }
    }
}
