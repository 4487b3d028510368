/*
 * Queues download requests by priority, hands them to the DLT downloader as slots free up, and
 * reports success, error, cancellation and read progress through events. ApplyDlc maps a path to a
 * session and puts a Task in that priority's waiting list. Update must run every frame after Init:
 * it applies the speed settings of the highest priority now downloading, starts waiting tasks,
 * polls DLT for one finished and one failed session, drains log lines and raises read events.
 * dlMsg holds each path's state, while sessionMsg, allActiveSession and downloading track sessions
 * given to DLT and are cleared together by the three Process handlers.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ThreadSafeCollections;

namespace daldarel.dlc.V3
{
	public class DLC
	{
        /// <summary>
        /// err is left null on success; the error and cancel handlers pass a filled DLCError.
        /// </summary>
        public delegate void EventFinishHandler(int session, DLCError err = null);
        public event EventFinishHandler eventFinish;

        /// <summary>
        /// Removing first means a delegate added twice is still invoked only once per event.
        /// </summary>
        public void AddEventCb(EventFinishHandler cb)
        {
            RemoveEventCb(cb);
            eventFinish += cb;
        }
        public void RemoveEventCb(EventFinishHandler cb)
        {
            eventFinish -= cb;
        }
        public delegate void EventReadHandler(int session,int read);
        
        public event EventReadHandler eventRead;
        /// <summary>
        /// Same remove-then-add guard as AddEventCb, so repeated registration does not duplicate
        /// progress calls.
        /// </summary>
        public void AddReadEventCb(EventReadHandler cb)
        {
            RemoveReadEventCb(cb);
            eventRead += cb;
        }
        public void RemoveReadEventCb(EventReadHandler cb)
        {
            eventRead -= cb;
        }
        
        

        /// <summary>
        /// name carries the download path, webStatus comes from DLT (0 for a cancel), and err is
        /// "cancel" for cancellations.
        /// </summary>
        public class DLCError
        {
            public string name;
            public string err;
            public int session;
            public int webStatus;
        }

        /// <summary>
        /// Reused record that carries one progress report from ProcessReadCallBack to Update.
        /// </summary>
        public class DLCReadData
        {
            public int session;
            public int count;
        }

        /// <summary>
        /// The numeric values are the dictionary keys, and AdjustPriority treats a larger value as
        /// a higher priority.
        /// </summary>
        public enum PriorityTask
        {
            Low = 1,
            High = 2,
        }

        public class Task
        {
            public int session;
            public string url;
            public string hash;
            public string path;
        }

        /// <summary>
        /// Pre-incremented by NewSession, so the first session is 1 and session ids never equal the
        /// 0 and -1 state markers stored in dlMsg.
        /// </summary>
        private static int mSession = 0;
        private int TimeOutFrame = 300 + 30;

        /// <summary>
        /// Counts Update calls since Init and is forwarded to DLT each frame.
        /// </summary>
        private int frame = 0;
        /// <summary>
        /// Path to state: a positive session while queued or running, -1 after success, 0 after
        /// error or cancel.
        /// </summary>
        private Dictionary<string, int> dlMsg = new Dictionary<string, int>();
        /// <summary>
        /// Session to path for tasks handed to DLT, or for a waiting task being cancelled; the
        /// Process handlers ignore sessions not found here.
        /// </summary>
        private Dictionary<int, string> sessionMsg = new Dictionary<int, string>();

        private Action<string> Log = Service.Log.UnityLine;

        private DLT dlt;

        /// <summary>
        /// Priority to sessions already started at that priority; CheckSpeed reads it to pick the
        /// speed settings.
        /// </summary>
        private Dictionary<int, HashSet<int>> downloading = new Dictionary<int, HashSet<int>>();
        /// <summary>
        /// All running sessions regardless of priority; its count is what CheckTask compares with
        /// each priority's maxDoingTask.
        /// </summary>
        private List<int> allActiveSession = new List<int>();

        /// <summary>
        /// Spent read records returned by Update, reused by ProcessReadCallBack to avoid a new
        /// allocation per report.
        /// </summary>
        private LockFreeQueue<DLCReadData> _readMsgPool = new LockFreeQueue<DLCReadData>();
        /// <summary>
        /// Read reports waiting for Update to raise eventRead.
        /// </summary>
        private LockFreeQueue<DLCReadData> _readMsg = new LockFreeQueue<DLCReadData>();

        /// <summary>
        /// interval and readSize are passed to DLT by ApplySpeedControl; maxDoingTask caps the
        /// total active sessions when starting tasks of that priority.
        /// </summary>
        private struct SpeedControl
        {
            public int interval;
            public int readSize;
            public int maxDoingTask;
        }

        private Dictionary<int, SpeedControl> dictSpeedCfg = new Dictionary<int, SpeedControl>(); 

        private Dictionary<int, List<Task>> dictWaitingTasks = new Dictionary<int, List<Task>>();

        private static DLC _inst = null;
        /// <summary>
        /// The single instance is created on first access; the constructor is private.
        /// </summary>
        public static DLC Inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new DLC();
                }

                return _inst;
            }
        }

        private DLC()
        {
            dlt = DLT.Instance;
        }

        private bool isInited;

        /// <summary>
        /// Runs once; later calls return at once. Defaults can be overridden by key=value lines in
        /// a debug_dlc file, for example high_readSize=2097152. Lines without exactly one '=' are
        /// skipped, an unknown key is logged, and a non-numeric value makes int.Parse throw. Any
        /// config set through SetSpeedControl before Init is overwritten here.
        /// </summary>
        public void Init()
        {
            if (isInited)
            {
                return;
            }
            isInited = true;
            frame = 0;

            SpeedControl high = new SpeedControl()
            {
                interval = 0,
                readSize = 1024 * 1024,     //1M size
                maxDoingTask = 100
            };

            SpeedControl low = new SpeedControl()
            {
                interval = 10,
                readSize = 64 * 1024, //64k
                maxDoingTask = 1
            };
            
            if (System.IO.File.Exists(res.ResUtils.GetGoodPathForWrite("debug_dlc")))
            {
                var texts = LuaUtils.ReadFileAllLines("debug_dlc");
                foreach (var text in texts)
                {
                    var arr = text.Split('=');
                    if (arr.Length == 2)
                    {
                        var key = arr[0];
                        var value = arr[1];
                        if (key == "high_interval")
                        {
                            high.interval = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug high interval:" + high.interval);
                        }
                        else if(key == "high_readSize")
                        {
                            high.readSize = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug high readSize:" + high.readSize);
                        }
                        else if(key == "high_maxDoingTask")
                        {
                            high.maxDoingTask = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug high maxDoingTask:" + high.maxDoingTask);
                        }
                        else if(key == "low_interval")
                        {
                            low.interval = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug low interval:" + low.interval);
                        }
                        else if(key == "low_readSize")
                        {
                            low.readSize = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug low readSize:" + low.readSize);
                        }
                        else if(key == "low_maxDoingTask")
                        {
                            low.maxDoingTask = int.Parse(value);
                            UnityEngine.Debug.Log("[dlc] init debug low maxDoingTask:" + low.maxDoingTask);
                        }
                        else
                        {
                            UnityEngine.Debug.Log("invalid input:" + text);
                        }
                    }
                }
            }

            
            dictSpeedCfg[(int) PriorityTask.High] = high;
            dictSpeedCfg[(int) PriorityTask.Low] = low;

            dlt.Init(3, ProcessReadCallBack);

            Service.Log.UnityLine("[DLCAB] Init done!!");
        }

        /// <summary>
        /// If the path already has a positive session, that session is returned and only its
        /// priority may be raised. A path that is unknown, finished (-1) or failed (0) gets a new
        /// session and is queued again. Nothing starts until the next Update runs CheckTask.
        /// </summary>
        public int ApplyDlc(string url, string path, string hash, PriorityTask priority)
        {
            int session = 0;
            if (dlMsg.TryGetValue(path, out session) && session > 0)
            {
                AdjustPriority(priority, session, path);
                return session;
            }
            
            session = NewSession();
            
            Task task = new Task()
            {
                url = url,
                path = path,
                hash = hash,
                session = session,
            };
            
            List<Task> tasks = null;
            if (!dictWaitingTasks.TryGetValue((int)priority, out tasks))
            {
                tasks = new List<Task>();
                dictWaitingTasks[(int)priority] = tasks;
            }
            tasks.Add(task);

            dlMsg[path] = session;
            return session;
        }

        /// <summary>
        /// Only moves a session upward: it looks in waiting lists and downloading sets whose key is
        /// below the new priority. A waiting task goes to the end of the target list. A running
        /// session moves to the target set so CheckSpeed applies the faster settings. A request at
        /// the same or a lower priority changes nothing.
        /// </summary>
        private void AdjustPriority(PriorityTask priority, int session, string path)
        {
            PriorityTask oldPriority = PriorityTask.Low;

            Task removeTask = null;
            foreach (var kv in dictWaitingTasks)
            {
                int key = kv.Key;
                if ((int) priority > key)
                {
                    var list = dictWaitingTasks[key];
                    for (int i = 0; i < list.Count; i++)
                    {
                        Task task = list[i];
                        if (task.session == session)
                        {
                            oldPriority = (PriorityTask) key;
                            removeTask = task;
                            list.Remove(task);
                            break;
                        }
                    }
                }
            }

            if (removeTask != null)
            {
                List<Task> tasks = null;
                if (!dictWaitingTasks.TryGetValue((int) priority, out tasks))
                {
                    tasks = new List<Task>();
                    dictWaitingTasks[(int) priority] = tasks;
                }
                tasks.Add(removeTask);
                Service.Log.UnityLine(string.Format("[DLCAB] AdjustPriority {0} from {1} to {2} waiting tasks", path, oldPriority, priority));
            }

            bool adjustDownloading = false;
            foreach (var kv in downloading)
            {
                int key = kv.Key;
                if ((int)priority > key)
                {
                    var sessions = downloading[key];
                    if (sessions.Contains(session))
                    {
                        oldPriority = (PriorityTask) key;
                        sessions.Remove(session);
                        adjustDownloading = true;
                        break;
                    }
                }
            }

            if (adjustDownloading)
            {
                HashSet<int> sessions = null;
                if (!downloading.TryGetValue((int) priority, out sessions))
                {
                    sessions = new HashSet<int>();
                    downloading[(int) priority] = sessions;
                }
                sessions.Add(session);
                Service.Log.UnityLine(string.Format("[DLCAB] AdjustPriority {0} from {1} to {2} downloading!", path, oldPriority, priority)); 

            }
        }

        /// <summary>
        /// The session is registered in sessionMsg and allActiveSession so the finish, error and
        /// cancel handlers can find it.
        /// </summary>
        private void DoApplyDlc(Task task)
        {
            dlt.ApplyDownload(task.url, task.path, task.session, task.hash);

            sessionMsg[task.session] = task.path;
            allActiveSession.Add(task.session);
        }

        private void OnDownloading(PriorityTask priority, int session)
        {
            HashSet<int> sessions = null;
            if (!downloading.TryGetValue((int) priority, out sessions))
            {
                sessions = new HashSet<int>();
                downloading[(int)priority] = sessions;
            }
            sessions.Add(session);
        }

        /// <summary>
        /// The session's priority is not stored, so it is removed from every priority set.
        /// </summary>
        private void OnDownloadingDone(int session)
        {
            foreach (var kv in downloading)
            {
                var key = kv.Key;
                downloading[key].Remove(session);
            }
        }


        /// <summary>
        /// Each priority's limit is checked against the total active count. With High at 100 and
        /// Low at 1 and one session running, no Low task starts, but up to 99 High tasks can. n is
        /// fixed before the loop, so starting tasks inside it cannot change how many start this
        /// pass. Tasks start in FIFO order.
        /// </summary>
        private void CheckTask()
        {
            foreach (var kv in dictWaitingTasks)
            {
                var priority = kv.Key;
                var speed = dictSpeedCfg[priority];
                if (allActiveSession.Count < speed.maxDoingTask)
                {
                    for (int i = 0, n = speed.maxDoingTask - allActiveSession.Count; i < n; i++)
                    {
                        var task = dictWaitingTasks[priority];
                        if (task.Count <= 0)
                        {
                            break;
                        }

                        var t = task[0];
                        DoApplyDlc(t);
                        OnDownloading((PriorityTask) priority, t.session);
                        task.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// For a task still waiting, its path is copied into sessionMsg so ProcessDlCancel can find
        /// it and raise the cancel event. Running tasks are already there. DLT is told to cancel
        /// either way. An unknown session is only logged.
        /// </summary>
        public void CancelDlc(int session)
        {
            foreach (var list in dictWaitingTasks.Values)
            {
                int idx = list.FindIndex(t => t.session == session);
                if (idx >= 0)
                {
                    sessionMsg[session] = list[idx].path;
                    list.RemoveAt(idx);
                    break;
                }
            }
            dlt.CancelDownload(session);
            ProcessDlCancel(session);
        }

        /// <summary>
        /// waitQueue becomes maxDoingTask. The new values are used from the next Update through
        /// CheckTask and CheckSpeed.
        /// </summary>
        public void SetSpeedControl(PriorityTask priority, int interval, int readSize, int waitQueue)
        {
            dictSpeedCfg[(int) priority] = new SpeedControl()
            {
                interval = interval,
                readSize = readSize,
                maxDoingTask = waitQueue,
            };
        }

        /// <summary>
        /// The dictionary indexer throws if this priority has no config yet, as before Init.
        /// </summary>
        public void ApplySpeedControl(PriorityTask priority)
        {
            var cfg = dictSpeedCfg[(int) priority];
            dlt.SetDownloadInterval(cfg.interval);
            dlt.SetDownloadReadSize(cfg.readSize);
        }

        /// <summary>
        /// High settings win while any High session is running. When neither set has sessions,
        /// nothing is applied and DLT keeps its last settings.
        /// </summary>
        public void CheckSpeed()
        {
            if (downloading.ContainsKey((int) PriorityTask.High) && downloading[(int)PriorityTask.High].Count > 0)
            {
                ApplySpeedControl(PriorityTask.High);
                return;
            }

            if (downloading.ContainsKey((int) PriorityTask.Low) && downloading[(int) PriorityTask.Low].Count > 0)
            {
                ApplySpeedControl(PriorityTask.Low);
                return;
            }
        }

        public void Update()
        {
            if (!isInited)
            {
                return;
            }

            CheckSpeed();

            CheckTask();
            
            ++frame;
            dlt.SetFrame(frame);

            // With nothing active, polling, log draining and read events are skipped for this
            // frame.
            if (allActiveSession.Count == 0)
            {
                return;
            }
            // At most one finished and one failed session are taken per frame; any others wait for
            // later frames.
            int session = dlt.GetFinishSession();
            if (session > 0)
            {
                ProcessDlSuc(session);
            }
            DLT.DLError err = dlt.GetErrorSession();
            if (err != null)
            {
                ProcessDlError(err);
            }

            dlt.SetActive(true);

            // At most 500 log lines are drained per frame; the rest stay in DLT.
            for (int i = 0; i < 500; i++)
            {
                string log = dlt.GetLogMsg();
                if (log == null)
                {
                    break;
                }
                Log(log);
            }

            DLCReadData readData = null;
            // Each record goes back to the pool before its values are passed to the handler.
            while (_readMsg.Dequeue(out readData))
            {
                _readMsgPool.Enqueue(readData);
                if (eventRead != null)
                {
                    eventRead(readData.session, readData.count);
                }
            }
        }

        /// <summary>
        /// Takes a pooled record if one is free, else allocates; the report is delivered on the
        /// next Update that gets past the empty-session check.
        /// </summary>
        void ProcessReadCallBack(int session, int count)
        {
            DLCReadData readData;
            if (!_readMsgPool.Dequeue(out readData))
            {
                readData = new DLCReadData();
            }
            readData.count = count;
            readData.session = session;
            
            _readMsg.Enqueue(readData);
        }

        void ProcessDlSuc(int session)
        {
            string path = "";
            if (!sessionMsg.TryGetValue(session, out path))
            {
                // TryGetValue leaves path null here, so the log shows only the session.
                Log("ProcessDlSuc " + path + "  " + session);
                return;
            }
            allActiveSession.Remove(session);
            sessionMsg.Remove(session);
            OnDownloadingDone(session);

            // -1 makes IsSucc true for the path, and a later ApplyDlc for it queues a new
            // download.
            dlMsg[path] = -1;
            Log("ProcessDlSuc " + path + "  " + session);
            if (eventFinish != null)
            {
                eventFinish(session);
            }
        }

        void ProcessDlError(DLT.DLError err)
        {
            int session = err.session;
            string path = "";
            if (!sessionMsg.TryGetValue(session, out path))
            {
                Log("ProcessDlError " + path + "  " + session);
                return;
            }
            allActiveSession.Remove(session);
            sessionMsg.Remove(session);
            OnDownloadingDone(session);

            // 0 makes IsError true, and a later ApplyDlc retries with a new session.
            dlMsg[path] = 0;
            Log("ProcessDlError " + path + "  " + session + "  " + (err.err == null ? " null " : err.err));
            if (eventFinish != null)
            {
                DLCError e = new DLCError();
                e.name = path;
                e.webStatus = err.webStatus;
                e.err = err.err;
                e.session = session;
                eventFinish(session, e);
            }
        }

        void ProcessDlCancel(int session)
        {
            string path = "";
            if (!sessionMsg.TryGetValue(session, out path))
            {
                Log("ProcessDlCancel " + path + "  " + session);
                return;
            }
            allActiveSession.Remove(session);
            sessionMsg.Remove(session);
            OnDownloadingDone(session);

            // A cancel is recorded like an error, so IsError reports it too.
            dlMsg[path] = 0;
            Log("ProcessDlCancel " + path + "  " + session);
            if (eventFinish != null)
            {
                DLCError e = new DLCError();
                e.name = path;
                e.webStatus = 0;
                e.err = "cancel";
                e.session = session;
                eventFinish(session, e);
            }
        }

        private int NewSession()
        {
            return ++mSession;
        }

        /// <summary>
        /// Also true for paths never requested, since a missing entry counts as success.
        /// </summary>
        public bool IsSucc(string path)
        {
            int state;
            return !dlMsg.TryGetValue(path, out state) || state == -1;
        }

        public bool IsError(string path)
        {
            int session = -1;
            return dlMsg.TryGetValue(path, out session) && session == 0;
        }

        /// <summary>
        /// Reports only the number of currently active sessions.
        /// </summary>
        public string Dump()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("同时执行的任务数:" + allActiveSession.Count);
            return builder.ToString();
        }
    }
}
