/*
 * Writes log entries to a UTF-8 file away from the calling threads. push queues an Info in a
 * QuickProducer, and the AsyncLog thread runs its consumer loop, which hands queued batches to
 * Write; Write formats them under a lock on the writer. flush queues a marker event that Write
 * sets once all earlier entries are on disk. sendLogToServer calls flush before reading the file's
 * tail. close marks the log closed, stops the producer, then disposes the writer under the same
 * lock, and after that push and flush return at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Misc;

namespace daldarel.Service
{
    // 异步日志：各线程push，后台线程(QuickProducer的消费者)批量写入文件
    public class AsyncLog
    {
        public struct Info
        {
            public LogType Type;
            public DateTime Time;
            public object[] Lines;
            internal ManualResetEvent Flushed;    // 非空时是flush标记，不写内容

            public Info(LogType type, DateTime time, object[] lines)
            {
                Type = type;
                Time = time;
                Lines = lines;
                Flushed = null;
            }
        }

        /// <summary>
        /// In milliseconds. It caps both the constructor's wait for the worker and each flush, so
        /// neither blocks longer than five seconds.
        /// </summary>
        private const int FlushTimeout = 5000;
        private const int MaxSendSize = 256 * 1024;

        private readonly string filePath;
        private readonly StreamWriter writer;
        private readonly QuickProducer<Info> producer;
        private readonly Thread thread;
        private readonly StringBuilder lineBuilder = new StringBuilder(1024);
        private volatile bool closed;

        public AsyncLog(string file)
        {
            filePath = Path.GetFullPath(file);
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            var fs = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            // Written without a BOM, so appending to an existing file never puts one in the middle
            // of the file.
            writer = new StreamWriter(fs, new UTF8Encoding(false));

            producer = new QuickProducer<Info>(Write, 64);
            thread = new Thread(Run);
            thread.Name = "AsyncLog";
            thread.IsBackground = true;
            thread.Start();
            producer.ThreadReady.WaitOne(FlushTimeout);
        }

        public void push(Info info)
        {
            if (closed)
            {
                return;
            }
            producer.Push(info);
        }

        // 阻塞到此前push的内容都写进文件
        public void flush()
        {
            // On the worker thread the marker could only be handled after this call returns, so
            // waiting would always run into the timeout.
            if (closed || Thread.CurrentThread == thread)
            {
                return;
            }
            // 超时后后台线程仍可能Set，所以不Dispose，交给GC
            var done = new ManualResetEvent(false);
            var mark = new Info(LogType.Log, DateTime.Now, null);
            mark.Flushed = done;
            producer.Push(mark);
            done.WaitOne(FlushTimeout);
        }

        // 写完队列里剩下的内容，结束后台线程并关闭文件
        public void close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            producer.Quit();
            // Taking the writer's lock lets any batch Write is in the middle of finish before the
            // stream is disposed.
            lock (writer)
            {
                writer.Dispose();
            }
        }

        // 把日志文件的最后一段上报到日志服务器
        public void sendLogToServer(string rid)
        {
            flush();
            string content;
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                // For a 300,000-byte file, start is 300,000 - 262,144 = 37,856 and only the last
                // 262,144 bytes are sent. A file under 256 KB is sent whole. The cut can fall
                // inside a multibyte character.
                long start = Math.Max(0, fs.Length - MaxSendSize);
                fs.Seek(start, SeekOrigin.Begin);
                var buf = new byte[fs.Length - start];
                int read = 0;
                // Read may return fewer bytes than asked for. A zero stops the loop early if the
                // file has shrunk since Length was taken.
                while (read < buf.Length)
                {
                    int n = fs.Read(buf, read, buf.Length - read);
                    if (n <= 0) break;
                    read += n;
                }
                content = Encoding.UTF8.GetString(buf, 0, read);
            }
            HttpSrv.SendSthToSvr("log", "rid: " + rid + "\n" + content);
        }

        private void Run()
        {
            try
            {
                producer.CustomerProcsess();
            }
            catch (Exception e)
            {
                // 后台线程的异常会结束整个进程，日志线程不能这样
                Console.Error.WriteLine("[AsyncLog] worker stopped: " + e.Message);
            }
        }

        // 消费者线程：一次写一批
        private void Write(Queue<Info> queue)
        {
            lock (writer)
            {
                try
                {
                    foreach (var info in queue)
                    {
                        // Flushing first puts every entry queued before the marker on disk before
                        // the waiting flush call is released.
                        if (info.Flushed != null)
                        {
                            writer.Flush();
                            SetFlushed(info);
                            continue;
                        }
                        WriteInfo(info);
                    }
                    writer.Flush();
                }
                catch (Exception e)
                {
                    // 不能再走Debug.Log，否则又回到这里；异常也不能抛出后台线程
                    Console.Error.WriteLine("[AsyncLog] write failed: " + e.Message);
                    // After a failure every marker in the batch is still signalled, so callers of
                    // flush are not held until the timeout. Plain entries have no event and are
                    // skipped.
                    foreach (var info in queue)
                    {
                        SetFlushed(info);
                    }
                }
            }
        }

        private static void SetFlushed(Info info)
        {
            try
            {
                if (info.Flushed != null) info.Flushed.Set();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void WriteInfo(Info info)
        {
            lineBuilder.Length = 0;
            lineBuilder.Append(info.Time.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            lineBuilder.Append("\t[").Append(info.Type.ToString()).Append(']');
            if (info.Lines != null)
            {
                bool first = true;
                foreach (var line in info.Lines)
                {
                    // For Lines "a\r\n", null and "b" of type Warning, the entry reads time,
                    // \t[Warning]\ta\nb. Null and empty items are skipped, the first item follows
                    // a tab and later ones a newline. Only trailing breaks are trimmed, so
                    // WriteLine adds no blank line.
                    string s = line == null ? null : line.ToString();
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    lineBuilder.Append(first ? "\t" : "\n");
                    lineBuilder.Append(s.TrimEnd('\r', '\n'));
                    first = false;
                }
            }
            writer.WriteLine(lineBuilder.ToString());
        }
    }
}
