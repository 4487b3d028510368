/*
 * Unbounded producer/consumer queue built on three Queue<T> slots that rotate. Producers enqueue
 * into Queues[HeadIndex]. One worker thread runs CustomerProcsess, hands whole queues to the
 * Customer callback and clears them. HeadValue is a spin lock that covers the head slot and the
 * slot swaps. QueueStepping signals the worker each time Push moves the head on, and Quit adds one
 * more release to wake it and end the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Misc
{
    /// <summary>
    /// 不限制最大长度的无锁队列。
    /// </summary>
    public class QuickProducer<T>
    {
        /// <summary>
        /// True only while the Customer callback is running on the worker thread.
        /// </summary>
        public bool InCustom { get { return _CustomValue != 0; } }

        public const int QueueCapacity = 10;
        private const int MaxQueuesCount = 3;

        public readonly ManualResetEvent ThreadReady;

        /// <summary>
        /// Set to 1 while CustomerProcsess runs, so a second concurrent call throws.
        /// </summary>
        private int WorkingValue;
        private int _CustomValue;
        /// <summary>
        /// Set once by Quit; after that the worker drains the remaining slots instead of waiting.
        /// </summary>
        private int QuitValue;

        /// <summary>
        /// Each release means either that the head moved on or that Quit was called; the maximum
        /// count is 2.
        /// </summary>
        private readonly Semaphore QueueStepping;

        private volatile Thread WorkingThread;
        private Action<Queue<T>> Customer;
        private Queue<T>[] Queues;

        private CacheLineFiller0 _f0;

        /// <summary>
        /// Slot producers currently fill; TailIndex is the slot the worker last drained.
        /// </summary>
        private volatile int HeadIndex;
        private CacheLineFiller4 _f1;

        private int HeadValue;
        private CacheLineFiller4 _f2;

        private volatile int TailIndex;
        private CacheLineFiller4 _f3;

        public QuickProducer(Action<Queue<T>> customer, int capacity = QueueCapacity)
        {
            ThreadReady = new ManualResetEvent(false);
            QueueStepping = new Semaphore(0, 2);
            Customer = customer;
            Queues = new Queue<T>[MaxQueuesCount];

            for (int i = 0; i < MaxQueuesCount; i++)
            {
                Queues[i] = new Queue<T>(capacity);
            }

            // Head starts right after the tail (0 follows 2), so the first Push moves the head to
            // 1 and releases the semaphore.
            HeadIndex = 0;
            TailIndex = 2;
        }

        ~QuickProducer()
        {
            if (QueueStepping != null)
            {
                QueueStepping.Close();
            }
            if (ThreadReady != null)
            {
                ThreadReady.Close();
            }
        }

        /// <summary>
        /// Runs the consumer loop on the calling thread and returns after a quit wake-up or when it
        /// reaches an empty slot.
        /// </summary>
        public void CustomerProcsess()
        {
            if (Interlocked.CompareExchange(ref WorkingValue, 1, 0) != 0)
            {
                throw new Exception();
            }

            WorkingThread = Thread.CurrentThread;

            int p = TailIndex;

            // The worker holds this monitor for the whole loop, and Quit enters it, which blocks
            // Quit until the loop has ended.
            lock (Queues)
            {
                ThreadReady.Set();

                do
                {
                    // Example: after p = 0, i = 1, so the worker looks at the slot producers fill
                    // after its own.
                    int i = (p + 1) % MaxQueuesCount;

                    if (QuitValue == 0)
                    {
                        bool trySetHead = false;
                        do
                        {
                            Thread.Sleep(0);
                        } while (Interlocked.CompareExchange(ref HeadValue, 1, 0) != 0);

                        try
                        {
                            // If producers are still filling the next slot and it has items, the
                            // worker swaps that full queue into its own slot p. Producers then
                            // keep filling the empty queue at i, so the head index does not move.
                            if (i == HeadIndex && Queues[i].Count > 0)
                            {
                                Queue<T> thought = Queues[i];
                                Queues[i] = Queues[p];
                                Queues[p] = thought;
                                trySetHead = true;
                            }
                        }
                        finally
                        {
                            if (Interlocked.Exchange(ref HeadValue, 0) != 1)
                            {
                                throw new Exception();
                            }
                        }

                        if (!trySetHead)
                        {
                            //等待，只有公共队列引发，p/i虽然相等，但有可能是上一次循环的p、循环到了另一个队列的i。
                            //循环到了下个队列的i，就阻塞，等待着公共队列引发信号；
                            //如果不是下个队列的i，那么就直接同这个队列显示清算。
                            while (!QueueStepping.WaitOne())
                            {
                            }

                            // A release that did not move the head past i can only come from Quit,
                            // so the worker stops.
                            if (i == HeadIndex)
                            {
                                break;
                            }
                            else
                            {
                                // Otherwise the head has moved past i, so slot i is complete and
                                // becomes the slot to drain.
                                TailIndex = i;
                                p = i;
                            }
                        }
                    }
                    else
                    {
                        // After a quit, the worker walks slot by slot, draining each until it
                        // finds an empty one.
                        TailIndex = i;
                        p = i;
                    }

                    Queue<T> queue = Queues[p];
                    // An empty slot ends the loop; in normal running this happens only when a swap
                    // or a step brings in an empty queue.
                    if (queue.Count <= 0)
                    {
                        break;
                    }

                    if (Interlocked.CompareExchange(ref _CustomValue, 1, 0) != 0)
                    {
                        throw new Exception();
                    }

                    Customer(queue);

                    queue.Clear();

                    if (Interlocked.Exchange(ref _CustomValue, 0) != 1)
                    {
                        throw new Exception();
                    }
                } while (true);
            }

            Thread.MemoryBarrier();

            WorkingThread = null;

            if (Interlocked.CompareExchange(ref WorkingValue, 0, 1) != 1)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Returns the head queue's length after the enqueue. The spin has no Sleep, so it
        /// busy-waits while the worker holds the spin lock.
        /// </summary>
        public int Push(T value)
        {
            do
            { } while (Interlocked.CompareExchange(ref HeadValue, 1, 0) != 0);
            try
            {
                int index = HeadIndex;
                Queue<T> queue = Queues[index];

                queue.Enqueue(value);
                int count = queue.Count;

                //发送信号，之所以能不断进行，是因为Semaphore是累积的。
                if (index == (TailIndex + 1) % MaxQueuesCount)
                {
                    // Example: with tail 2 and head 0, a push sets head to 1 and releases. The
                    // worker then drains slot 0 while later pushes go to slot 1.
                    HeadIndex = (index + 1) % MaxQueuesCount;
                    QueueStepping.Release();
                }
                return count;
            }
            finally
            {
                if (Interlocked.Exchange(ref HeadValue, 0) != 1)
                {
                    throw new Exception();
                }
            }
        }

        /// <summary>
        /// 阻塞至队列为空，并等待线程回收。
        /// </summary>
        public void Flush()
        {
            // Polls under the spin lock until the head queue is empty or the worker thread has
            // exited. It does not wait for the Customer callback to finish a queue it is already
            // handling.
            while (WorkingThread != null && WorkingThread.IsAlive)
            {
                while (Interlocked.CompareExchange(ref HeadValue, 1, 0) != 0)
                {
                    Thread.Sleep(0);
                }

                int count = Queues[HeadIndex].Count;

                if (Interlocked.Exchange(ref HeadValue, 0) != 1)
                {
                    throw new Exception();
                }

                if (count == 0)
                {
                    break;
                }

                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// 线程释放及中断信号，发送时应该只用主线程发送，且须确定COmplement为空后再Join。
        /// </summary>
        public void Quit()
        {
            // A second call throws.
            if (Interlocked.CompareExchange(ref QuitValue, 1, 0) != 0)
            {
                throw new Exception();
            }
            if (WorkingThread != null && WorkingThread.IsAlive)
            {
                // Wakes the worker if it is waiting, so it drains the rest and leaves its loop,
                // and then blocks until the worker releases the Queues monitor.
                QueueStepping.Release();
                Monitor.Enter(Queues);
            }
        }
    }
}
