/*
 * Double-buffered hand-off: producers Push into Second, and a polling consumer calls TryGetQueue,
 * which swaps the two lists and hands back the filled one. Both sides share one spin lock in Lock.
 * It holds int.MinValue while a push owns it and int.MaxValue while the consumer owns it, so each
 * release checks that its own mark is still there.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Misc
{
    public class PollingCustomer<T>
    {
        public const int QueueCapacity = 10;

        private volatile List<T> First;
        private volatile List<T> Second;

        private CacheLineFiller4 _f0;
        private int Lock;

        public PollingCustomer(int capacity = QueueCapacity)
        {
            First = new List<T>(capacity);
            Second = new List<T>(capacity);
        }

        /// <summary>
        /// Never waits: if a push holds the lock or nothing is queued, it returns false with a null
        /// list, and the caller simply polls again.
        /// </summary>
        public bool TryGetQueue(out List<T> queue)
        {
            if (Interlocked.CompareExchange(ref Lock, int.MaxValue, 0) == 0)
            {
                if (Second.Count > 0)
                {
                    // This is the list handed out by the previous successful call, so the caller
                    // may use a returned list only until the next success, which clears it and
                    // makes it the push target again.
                    First.Clear();
                    List<T> t = Second;
                    Second = First;
                    First = t;

                    if (Interlocked.Exchange(ref Lock, 0) != int.MaxValue)
                    {
                        throw new Exception();
                    }

                    queue = t;
                    return true;
                }
                else if (Interlocked.Exchange(ref Lock, 0) != int.MaxValue)
                {
                    throw new Exception();
                }
            }

            queue = null;
            return false;
        }

        public void Push(T value)
        {
            // Spins, yielding with Sleep(0), until neither the consumer nor another push holds the
            // lock.
            while (Interlocked.CompareExchange(ref Lock, int.MinValue, 0) != 0)
            {
                Thread.Sleep(0);
            }

            Second.Add(value);

            if (Interlocked.Exchange(ref Lock, 0) != int.MinValue)
            {
                throw new Exception();
            }
        }
    }
}
