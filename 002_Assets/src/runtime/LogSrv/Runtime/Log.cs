/*
 * Routes all game log output into an AsyncLog writer created when the class is first touched, and
 * forwards errors to subscribers. The static constructor builds the Unity-style logging delegates,
 * installs the error handler, then creates a timestamped file under a relative Log directory and
 * hooks Application.logMessageReceived, so Unity's own Debug messages also reach the writer. Every
 * Line, LineError and LineTrace overload ends in Producer, which wraps the text, optional stack
 * trace and type in an AsyncLog.Info and pushes it; if the writer could not be created, Producer
 * drops everything. Error and Exception messages also fire ErrorEvent, which raises OnUnityError.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using System.Text;

namespace daldarel.Service
{
    public static class Log
    {
        struct Info
        {
            public LogType Type;
            public DateTime Time;
            public object[] Lines;
        };

        private const int MaxLogSize = 50 * 1024 * 1024;
        public static AsyncLog asyncLog;

        public static event Action<string, string, LogType> ErrorEvent;

        /// <summary>
        /// Each of these delegates calls ToString on its message and ignores the UnityEngine.Object
        /// context argument.
        /// </summary>
        public static readonly Action<object> UnityLine;
        public static readonly Action<object, UnityEngine.Object> UnityLineEx;
        public static readonly Action<object> UnityWarning;
        public static readonly Action<object, UnityEngine.Object> UnityWarningEx;
        public static readonly Action<object> UnityError;
        public static readonly Action<object, UnityEngine.Object> UnityErrorEx;
        public delegate void UnityErrorLogEvent(string a, string b);

        /// <summary>
        /// Starts with an empty delegate so ErrorEvent can raise it without a null check.
        /// </summary>
        public static event UnityErrorLogEvent OnUnityError = delegate { };
        public static string HomePath => Application.persistentDataPath;
        public static string LogPath => HomePath + "/log.txt";
        public static string BackPath => HomePath + "/log.bak";
        private static int LogSize;
        /// <summary>
        /// The delegates are assigned before CreateLogFile because CreateLogFile calls UnityLine;
        /// running it first would hit a null delegate.
        /// </summary>
        static Log()
        {
            UnityLine = message =>
            {
                Line(message.ToString());
            };
            UnityLineEx = (message, _) =>
            {
                Line(message.ToString());
            };

            UnityWarning = message =>
            {
                Line(message.ToString(), LogType.Warning);
            };
            UnityWarningEx = (message, _) =>
            {
                Line(message.ToString(), LogType.Warning);
            };

            UnityError = message =>
            {
                LineError(message.ToString());
            };
            UnityErrorEx = (message, _) =>
            {
                LineError(message.ToString());
            };
            // Assigned rather than added, so this handler is the first one; FormatData's result is
            // not used here and OnUnityError receives the raw message and stack text.
            ErrorEvent = (con, st, ty) =>
            {
                FormatData(con, st, ty);
                OnUnityError(con, st);
            };
            CreateLogFile();
        }
        private static StringBuilder fmtBuilder = new StringBuilder(1024);
        /// <summary>
        /// Reuses one builder, so each call clears the previous text; the output is the type,
        /// message and stack on three lines.
        /// </summary>
        private static string FormatData(string con, string st, LogType ty)
        {
            fmtBuilder.Remove(0, fmtBuilder.Length);
            fmtBuilder.AppendLine(ty.ToString());
            fmtBuilder.AppendLine(con);
            fmtBuilder.AppendLine(st);
            return fmtBuilder.ToString();
        }

        /// <summary>
        /// Platforms not listed, including the macOS editor, map to "OtherPlatform".
        /// </summary>
        private static string GetPlatform(RuntimePlatform pt)
        {
            if (pt == RuntimePlatform.Android)
                return "Android";
            else if (pt == RuntimePlatform.IPhonePlayer)
                return "Ios";
            else if (pt == RuntimePlatform.WindowsPlayer)
                return "Windows";
            else if (pt == RuntimePlatform.WindowsEditor)
                return "EditorWin";

            return "OtherPlatform";
        }
        /// <summary>
        /// Empty, but as a static member call it makes the static constructor run if it has not
        /// yet.
        /// </summary>
        public static void Init()
        {

        }
        private static void CreateLogFile()
        {
            // The name is relative to the working directory, for example Log/Log yyyy-MM-dd
            // HH-mm-ss.txt, with hyphens in the time.
            var name = "Log/Log "  + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
            // A failure leaves asyncLog null; the Unity hook below is still installed, and
            // Producer then discards lines.
            try
            {
                if (!System.IO.Directory.Exists("Log"))
                {
                    System.IO.Directory.CreateDirectory("Log");
                }
                asyncLog = new AsyncLog(name);
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("CreateLogFile Fail:" + e.Message + "\n" + e.StackTrace);
            }
            // Once hooked, every Debug.Log call, including the ones below, passes through
            // UnityLogCallback into the file.
            Application.logMessageReceived += UnityLogCallback;
            UnityEngine.Debug.Log("--->>> add to unity log callback");

            var con = $"{DateTime.Now.ToString()}\t[log] path: {name}";
            UnityEngine.Debug.Log(con);
            UnityLine(con);
            con = $"{DateTime.Now.ToString()}\t[log] persistent data path {Application.persistentDataPath}";
            UnityEngine.Debug.Log(con);

        }

        /// <summary>
        /// Unhooks from Unity before closing the writer so no callback pushes to a closed log.
        /// </summary>
        public static void Close()
        {
            Application.logMessageReceived -= UnityLogCallback;
            asyncLog?.close();
        }

        private static void Producer(LogType type, params object[] lines)
        {
            if (asyncLog != null)
            {
                var v = new AsyncLog.Info(type, DateTime.Now, lines);
                asyncLog.push(v);
            }
        }
        /// <summary>
        /// The try/catch keeps an exception from the writer or a subscriber from escaping the Unity
        /// log callback.
        /// </summary>
        private static void UnityLogCallback(string condition, string stackTrace, LogType type)
        {
            try
            {
                Producer(type, condition, stackTrace);

                // Warnings and plain logs are only written; Error and Exception also notify
                // subscribers.
                if (type == LogType.Exception || type == LogType.Error)
                {
                    ErrorEvent?.Invoke(condition, stackTrace, type);
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError("UnityLogCallback Fail:" + e.Message + "\n" + e.StackTrace);
            }
        }

        public static void Flush(){
            if(asyncLog != null){
                asyncLog.flush();
            }
        }

        public static void SendLogToServer(string rid)
        {
            asyncLog.sendLogToServer(rid);
        }

        public static void Line(string format)
        {
            Line(LogType.Log, format);
        }
        /// <summary>
        /// Errors logged through here carry the literal stack text "no stack".
        /// </summary>
        public static void LineError(string msg)
        {
            Producer(LogType.Error, msg);
            ErrorEvent?.Invoke(msg, "no stack", LogType.Error);
        }
        public static void Line(string format, params object[] objects)
        {
            Line(LogType.Log, format, objects);
        }
        /// <summary>
        /// string.Format runs only when arguments are given, so Line("a {b}") is written verbatim,
        /// while Line("{0}", 5) writes 5.
        /// </summary>
        public static void Line(LogType type, string format, params object[] objects)
        {
            string line = objects.Length > 0 ? string.Format(format, objects) : format;
            Producer(type, line);
        }
        public static void Line(string str, LogType type)
        {
            Producer(type, str);
        }

        public static void LineTrace(string format)
        {
            LineTrace(1, format);
        }
        public static void LineTrace(string format, params object[] objects)
        {
            LineTrace(1, format, objects);
        }
        public static void LineTrace(uint skip, string format, params object[] objects)
        {
            LineTrace(skip + 1, LogType.Log, format, objects);
        }
        public static void LineTrace(LogType type, string format, params object[] objects)
        {
            LineTrace(1, type, format, objects);
        }
        /// <summary>
        /// skip counts extra frames to drop; the +1 drops this method, and each forwarding overload
        /// adds one, so LineTrace("x") reaches here with skip 2 and builds StackTrace(3), which
        /// starts at the caller.
        /// </summary>
        public static void LineTrace(uint skip, LogType type, string format, params object[] objects)
        {
            var trace = new StackTrace((int)skip + 1, true);
            string line = objects.Length > 0 ? string.Format(format, objects) : format;
            Producer(type, line, trace);
        }
        /// <summary>
        /// With the default skip of 0 the trace starts at this method's caller.
        /// </summary>
        public static void LineTrace(string str, LogType type, uint skip = 0)
        {
            var trace = new StackTrace((int)skip + 1, true);
            Producer(type, str, trace);
        }
        public static void LineTraceThread(string str, uint skip = 0, LogType type = LogType.Log)
        {
            var trace = new StackTrace((int)skip + 1, true);
            Producer(type, str, trace);
        }
    }
}
