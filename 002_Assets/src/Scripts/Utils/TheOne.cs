/*
 * Shares a single static StringBuilder guarded by LockedId. Format takes it under FormatId, and
 * the Lock struct takes it under a caller-chosen nonzero id. Both clear the builder and reset the
 * id to 0 when done. A busy builder makes the caller throw rather than wait. SafeFormat turns any
 * failure into a log entry and a fixed string.
 */
using System;
using System.Threading;
using System.Text;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace Misc
{
    public static class TheOneStringBuilder
    {
        public const int DefaultCapacity = 1024;
        public const int DefaultId = 0;
        public const int FormatId = int.MaxValue;

        private static StringBuilder StringBuilder;

        /// <summary>
        /// 0 means free; any other value is the id of the current holder.
        /// </summary>
        private static int LockedId;

        public static int Capacity { get { return StringBuilder.Capacity; } }
        public static int Length { get { return StringBuilder.Length; } }

        static TheOneStringBuilder()
        {
            StringBuilder = new StringBuilder(DefaultCapacity);
            LockedId = 0;
        }

        public static string Format(string format, params object[] args)
        {
            string result;

            // Fails at once if a Lock or another Format holds the builder, and the exception text
            // carries the holder's id.
            if (Interlocked.CompareExchange(ref LockedId, FormatId, 0) == 0)
            {
                try
                {
                    StringBuilder.AppendFormat(format, args);
                    string info = StringBuilder.ToString();

                    // Clearing before the release means the next holder starts with an empty
                    // builder.
                    StringBuilder.Remove(0, StringBuilder.Length);

                    result = info;
                }
                finally
                {
                    Interlocked.Exchange(ref LockedId, 0);
                }
            }
            else
            {
                throw new Exception("已被锁定！" + LockedId);
            }

            return result;
        }

        /// <summary>
        /// 注意 0Alloc 和 字符参数 带来的冲突，不要一次性传入两个或两个以上0Alloc字符串，会导致未知错误；应该一个个传递，只要字符串不变。
        /// </summary>
        public static string SafeFormat(string format, params object[] args)
        {
            // A failure from a busy builder or a bad format string is logged with the format text
            // and replaced by the fixed string.
            try
            {
                return Format(format, args);
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(format))
                {
                    Debug.LogError(format);
                }
                Debug.LogException(e);

                return "Error!!!";
            }
        }

        /// <summary>
        /// Meant for a using block: the constructor takes the builder for a nonzero id, and Dispose
        /// clears it and frees it. Dispose is implemented explicitly, so it runs only through using
        /// or an IDisposable cast.
        /// </summary>
        public struct Lock : IDisposable
        {
            public StringBuilder TheOne { readonly get; private set; }

            private readonly int LockId;

            public Lock(int lockId)
            {
                // Id 0 would read as free in LockedId, so it cannot mark a holder.
                if (lockId == DefaultId)
                {
                    throw new Exception();
                }

                LockId = lockId;

                if (Interlocked.CompareExchange(ref LockedId, LockId, 0) == 0)
                {
                    TheOne = StringBuilder;
                }
                else
                {
                    throw new Exception(LockedId.ToString());
                }
            }

            void IDisposable.Dispose()
            {
                // A default-constructed struct has LockId 0 and never took the builder, so
                // releasing here would free another holder's lock.
                if (LockId == DefaultId)
                {
                    throw new Exception("肯定用了默认构造！");
                }

                TheOne = null;

                if (StringBuilder.Length > 0)
                {
                    StringBuilder.Remove(0, StringBuilder.Length);
                }

                Interlocked.Exchange(ref LockedId, DefaultId);
            }
        }
    }
}
