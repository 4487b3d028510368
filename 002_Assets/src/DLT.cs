/*
 * Downloads files over HTTP on one background thread, using a pool of workers. Each worker writes
 * a response body to a temporary file, optionally checks its MD5, and then moves the file into
 * place. ApplyDownload queues tasks, and its first call creates the workers and starts the Work
 * loop. Network and timeout callbacks only push their IAsyncResult onto respRet or readRet and
 * signal _eventWork, so response and stream handling runs on the Work thread. Each worker carries
 * one task through StartTask, ReadResponseStream and repeated ReadResponseStreamNext calls, then
 * is reset and requeued as idle. Results go to lock-free queues that callers poll with
 * GetFinishSession, GetErrorSession and GetLogMsg.
 */
using UnityEngine;
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ThreadSafeCollections;

using SyncFlag = System.Byte;

using Event = System.UInt32;

using System.Security.Cryptography;

namespace daldarel.dlc.V3
{
	public class DLT{
		/// <summary>
		/// Each call yields a new id, which StartTask stamps on both the worker and the HttpState
		/// passed to the async calls, so completions of an earlier request on the same worker can
		/// be recognised and ignored.
		/// </summary>
		public int NewHttpStateId()
		{
			return ++mHttpStateId;
		}	
		#region dll
		/// <summary>
		/// Native MD5 entry point from the unity_ar library, declared with the C calling
		/// convention.
		/// </summary>
		private const string NATIVE_DLL = "unity_ar";
		[DllImport (NATIVE_DLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern int daldarel_md5_file (string filename, byte[] sig);

		static byte[] md5Tmp = new byte[32];

		#endregion dll


		/// <summary>
		/// Returns null when the file does not exist, otherwise whatever LuaUtils.GetFileMD5 yields
		/// for it.
		/// </summary>
		static string CalcFileMd5 (string p)
		{
			if (!File.Exists (p)) {
				return null;
			}
			return LuaUtils.GetFileMD5 (p);
		}

		/// <summary>
		/// Set by Init and invoked from ReadResponseStreamNext on the Work thread with the session
		/// and the byte count of each non-empty read.
		/// </summary>
		System.Action<int, int> readCallBack;
		private int frame;
		private Thread workThread;
		/// <summary>
		/// Milliseconds the Work loop pauses on each pass when above zero; zero or less means no
		/// pause.
		/// </summary>
		private int downloadInterval = 0;

		private bool finishInitWorker = false;
		private bool debug = false;
		public int RequestTimeoutInterval{ 
			get{ 
				return requestTimeoutInterval;
			}
			set
			{ 
				requestTimeoutInterval = value;
			}
		}

		/// <summary>
		/// Starts as a direct Unity log; Init replaces it so later messages are only queued in
		/// logMsg.
		/// </summary>
		Action<string> Log=daldarel.Service.Log.UnityLine;

		public int ReadTimeoutInterval{ get{ return readTimeoutInterval;}
			set{ readTimeoutInterval = value;}}
		public int ReadTimeoutRetryTimes{ get{ return readTimeoutRetryTimes;}
			set{ readTimeoutRetryTimes = value;}}

		public void LogForDebug(string s)
		{
			if (debug) {
				Log (s);
			}
		}

		/// <summary>
		/// One stopwatch per key; every Start/Stop pair adds to the same total, so Elapsed is the
		/// sum over all timed calls for that key.
		/// </summary>
		Dictionary<string,Stopwatch> debugStopwatch = new Dictionary<string, Stopwatch> ();

		DateTime lastDump = DateTime.Now;

		public Stopwatch GetDebugStopwatch(string key)
		{
			Stopwatch stopwatch = null;
			if (!debugStopwatch.TryGetValue (key, out stopwatch)) {
				stopwatch = new Stopwatch ();
				debugStopwatch [key] = stopwatch;	
			}
			return stopwatch;
		}

		/// <summary>
		/// Writes each stopwatch's accumulated time straight to the Unity log, bypassing the Log
		/// queue.
		/// </summary>
		public void DumpStopwatch()
		{
			foreach (var it in debugStopwatch) {
				daldarel.Service.Log.UnityLine( string.Format("DLT dumpstopwatch:{0} {1}",it.Key,it.Value.Elapsed));
			}
		}

		/// <summary>
		/// Private, so Instance is the only way to obtain a DLT; the static timeout callbacks also
		/// reach shared state through Instance.
		/// </summary>
		private DLT(){
		}

		/// <summary>
		/// Should run before the first ApplyDownload: it sets maxWorkerCount, which ApplyDownload
		/// reads once to build the pool, and the read callback that every non-empty read invokes.
		/// </summary>
		public void Init(int workerCount, Action<int, int> readCallBack){
			// An optional debug_dlt file of key=value lines can override the worker count,
			// BUFF_SIZE and the debug flag; lines that do not split into exactly two parts are
			// skipped, unknown keys are logged, and a value int.Parse rejects throws out of Init.
			var confPath = daldarel.res.ResUtils.GetGoodPathForWrite ("debug_dlt");
			if (File.Exists (confPath)) {
				foreach (var l in LuaUtils.ReadFileAllLines("debug_dlt")) {
					var kv = l.Split ('=');
					if (kv.Length == 2) {
						var key = kv [0];
						var val = kv [1];
						if (key == "maxWorkerCount") {
							workerCount = int.Parse (val);
							daldarel.Service.Log.UnityLine("[dlt] init debug maxWorkerCount:"+workerCount);
						} else if (key == "buffSize") {
							// Each Worker sizes its buffer from BUFF_SIZE when constructed, so the
							// new size only affects workers created afterwards.
							BUFF_SIZE = int.Parse (val);
							daldarel.Service.Log.UnityLine("[dlt] init debug BUFF_SIZE:"+BUFF_SIZE);
						} else if (key == "debug") {
							debug = val=="true";
							daldarel.Service.Log.UnityLine("[dlt] init debug :"+debug);
						} else {
							UnityEngine.Debug.Log ("invalid input:" + l);
						}
					}
				}
			}


			maxWorkerCount = workerCount;
			finishInitWorker = false;
			// From here on Log only enqueues into logMsg, which GetLogMsg drains one message per
			// call.
			Log = (str) => {
				logMsg.Enqueue(str);
			};
			frame = 0;
			this.readCallBack = readCallBack;
		}

		public static DLT Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new DLT();
				}
				return instance;
			}
		}
		
		/// <summary>
		/// Returns early while the thread is alive, so repeated calls never start a second loop;
		/// being a background thread, it does not keep the process running.
		/// </summary>
		public void StartWork(){
			if (workThread!=null && workThread.IsAlive) {
				return;
			}
			workThread = new Thread (Work);
			workThread.Name = "DLT thread!";
			workThread.Priority = System.Threading.ThreadPriority.Lowest;
			workThread.IsBackground = true;
			workThread.Start ();
		}

		public void SetFrame(int frame)
		{
			this.frame = frame;
		}
		/// <summary>
		/// Logs only when the value actually changes.
		/// </summary>
		public void SetDownloadInterval(int interval)
		{
			var temp = downloadInterval;
			downloadInterval = interval;
			if (temp != interval) {
				
				daldarel.Service.Log.UnityLine("[DLT] SetDownloadInterval:"+downloadInterval);
			}
		}

		/// <summary>
		/// Bytes requested per BeginRead; each read step copies the current value, so a change
		/// applies from the next read on.
		/// </summary>
		int downloadReadSize = 65536;

		public void SetDownloadReadSize(int size)
		{
			var temp = downloadReadSize;
			downloadReadSize = size;
			if (temp != size) {
				daldarel.Service.Log.UnityLine("[DLT] SetDownloadReadSize:"+downloadReadSize);
			}
		}

		static int mHttpStateId = 0;

		/// <summary>
		/// Ties one outstanding async call to its worker; id is compared with worker.httpStateId to
		/// detect stale completions.
		/// </summary>
		private class HttpState
		{
			public int id;
			public Worker worker;
		}

		/// <summary>
		/// One download request: the session reported back in results, the URL, the final file path
		/// and an optional hex MD5 to check.
		/// </summary>
		private class Task
		{
			public int session;
			public string url;
			public string tarPath;
			public string hash;
		}

		private static int WorkerId=0;

		/// <summary>
		/// Holds all state for one in-flight download; ResetWorker closes and clears it so the
		/// worker can take the next task.
		/// </summary>
		private class Worker
		{
			public int id;
			public HttpWebRequest request;

			public bool requestTimeout = false;

			public Task task;
			public WebResponse response = null;
			public Stream respStream = null;
			public bool readTimeout = false;
			/// <summary>
			/// Counts read-timeout restarts of the current task; ResetWorker leaves it alone, so it
			/// carries across retries and is cleared only when the task succeeds or finally times
			/// out.
			/// </summary>
			public int retryTimes;
			public FileStream fileStream = null;
			/// <summary>
			/// Read data collects here until a flush; sumRead is how many bytes are filled.
			/// </summary>
			public byte[] buffer = new byte[BUFF_SIZE];

			/// <summary>
			/// One MD5 instance per worker, fed incrementally each time the buffer is flushed.
			/// </summary>
			public MD5 crypto;

			public int sumRead = 0;

			public int httpStateId = 0;

			public Worker()
			{
				// WorkerId is static, so ids keep counting across all workers created.
				id = ++WorkerId;
				crypto = MD5.Create ();
			}

			public override string ToString()
			{
				var sb = new StringBuilder ();
				sb.AppendLine ("id:\t\t" + id);
				if (task != null) {
					sb.AppendLine ("\ttask-session:\t"+task.session);
					sb.AppendLine ("\ttask-url:\t"+task.url);
					sb.AppendLine ("\ttask-tarPath:\t"+task.tarPath);					
					sb.AppendLine ("\ttask-hash:\t"+task.hash);	
					if (request != null) {
						sb.AppendLine ("\ttask-request-keep-alive:\t"+request.KeepAlive);
					}
				} else {
					sb.AppendLine ("task:\t\tnone");
				}
				sb.AppendLine ("sumRead:\t\t"+sumRead);
				return sb.ToString ();
			}
		}

		/// <summary>
		/// taskQueue holds pending tasks and workerList idle workers; allWorkers keeps the pool
		/// built by ApplyDownload and is read only by Dump.
		/// </summary>
		ThreadSafeCollections.LockFreeQueue<Task> taskQueue = new LockFreeQueue<Task>();
		ThreadSafeCollections.LockFreeQueue<Worker> workerList = new LockFreeQueue<Worker>();
		List<Worker> allWorkers = new List<Worker> ();

		public void NewWorker()
		{
			workerList.Enqueue (new Worker());
		}

		/// <summary>
		/// Returns a worker to a blank state: aborts the request, closes file, stream and response,
		/// and zeroes httpStateId so any callback still pending for the old request fails the id
		/// check and is dropped; retryTimes is kept.
		/// </summary>
		void ResetWorker(Worker worker)
		{
			worker.sumRead = 0;

			worker.task = null;
            worker.requestTimeout = false;
            worker.readTimeout = false;

			worker.httpStateId = 0;

			if (worker.request != null) {
				worker.request.Abort ();
			}
			worker.request = null;

			if (worker.fileStream != null) {
				worker.fileStream.Close ();
			}
			worker.fileStream = null;

			if (worker.respStream != null) {
                worker.respStream.Close();
			}
			worker.respStream = null;

			if (worker.response != null) {
                worker.response.Close();
			}
			worker.response = null;

        }

        /// <summary>
        /// The first call builds maxWorkerCount workers and starts the Work thread. The task is
        /// only queued here; Work hands it to an idle worker on a pass where _eventWork was
        /// signalled by SetActive(true) or by a response or read callback.
        /// </summary>
        public void ApplyDownload(string url, string tarPath,int session,string hash)
		{
			if (!finishInitWorker) {
				finishInitWorker = true;
				for (int i = 0; i < maxWorkerCount; ++i) {
					var w = new Worker ();
					workerList.Enqueue (w);
                    allWorkers.Add(w);
                }
				StartWork ();
			}

			var t = NewTask ();
			t.session = session;
			t.url = url;
			t.tarPath = tarPath;
			t.hash = hash;

			taskQueue.Enqueue (t);

			Log ("ApplyDownload " + t.url + " " + t.tarPath +"  "+session);
		}

      /// <summary>
      /// Buffer size in bytes (2 MiB); the file is written once the buffer may not hold another
      /// full read.
      /// </summary>
      static int BUFF_SIZE = 2097152;

      Hashtable invalidSession = new Hashtable ();
		/// <summary>
		/// Only marks the session; StartTask checks the mark, so a task still queued or restarted
		/// after a read timeout is dropped with a "Task Cancel" error, while a transfer already
		/// under way continues.
		/// </summary>
		public void CancelDownload(int session)
		{
          invalidSession[session] = true;
        }

		bool IsValidSession(int session)
		{
			return !invalidSession.ContainsKey (session);
        }


		ThreadSafeCollections.LockFreeQueue<int> finishSession = new LockFreeQueue<int> ();
		ThreadSafeCollections.LockFreeQueue<DLError> errorMsg = new LockFreeQueue<DLError> ();


		public class DLError
		{
			public int session;
			public string err;
			public int webStatus;
			public DLError(int session,string err,int webStatus=0)
			{
				this.session = session;
				this.err = err;
				this.webStatus = webStatus;
			}
		}

		/// <summary>
		/// Removes and returns one finished session, or -1 when none is waiting.
		/// </summary>
		public int GetFinishSession()
		{
			int ret = 0;
			if (finishSession.Dequeue (out ret)) {
				return ret;
			} else {
				return -1;
			}
        }

		/// <summary>
		/// Removes and returns one error, or null when the queue is empty.
		/// </summary>
		public DLError GetErrorSession()
		{
			DLError ret = null;
			if (errorMsg.Dequeue (out ret)) {
				return ret;
			} else {
				return null;
			}
        }

		ThreadSafeCollections.LockFreeQueue<string> logMsg = new LockFreeQueue<string> ();

		public string GetLogMsg()
		{
			string ret = null;
			if (logMsg.Dequeue (out ret)) {
				return ret;
			}
			return null;
        }

		/// <summary>
		/// Wakes the Work loop so it pairs queued tasks with idle workers; false does nothing.
		/// </summary>
		public void SetActive(bool active)
		{
			if (active) {
				_eventWork.Set ();
			}
		}

		

		/// <summary>
		/// Starts the asynchronous request plus a timer of RequestTimeoutInterval ms on its wait
		/// handle; whichever fires, the IAsyncResult ends up in respRet for ReadResponseStream. A
		/// failure during setup reports an error and returns the worker to the idle queue at once.
		/// </summary>
		void StartTask(Worker worker, Task task)
		{
            if (!IsValidSession (task.session))
            {
                errorMsg.Enqueue(new DLError(task.session,"Task Cancel"));
                workerList.Enqueue(worker);
                return;
            }

            try
            {
   			// Clears hash state left from a previous task.
   			worker.crypto.Initialize ();         
                worker.sumRead = 0;
                worker.task = task;
                worker.request = null;
				worker.request = (HttpWebRequest)WebRequest.Create(task.url);
				// Allows up to 30 concurrent connections on this host's service point.
				worker.request.ServicePoint.ConnectionLimit = 30;
				var httpState = new HttpState ();
				httpState.id = NewHttpStateId ();

				worker.httpStateId = httpState.id;

				httpState.worker = worker;
				GetDebugStopwatch("get_resp").Start();
                IAsyncResult bginResult = worker.request.BeginGetResponse( new AsyncCallback ( RequestCallBack ), httpState );

				GetDebugStopwatch("get_resp").Stop();

				// executeOnlyOnce is true, so the timer callback fires once, either when the
				// response completes (timedOut false, ignored) or after the interval.
				ThreadPool.RegisterWaitForSingleObject ( bginResult.AsyncWaitHandle, new WaitOrTimerCallback ( RequestTimeoutCallback ), bginResult, RequestTimeoutInterval, true );

            }catch(WebException webEx)
            {
				ResetWorker (worker);
                Log("StartTask " + task.url + " ERROR " + webEx.Message+"\n"+webEx.StackTrace);
				errorMsg.Enqueue (new DLError (task.session, webEx.Message, (int)webEx.Status));
                workerList.Enqueue(worker);
			}catch(Exception e)
            {
				ResetWorker (worker);
                Log("StartTask " + task.url + " ERROR " + e.Message+"\n"+e.StackTrace);
				errorMsg.Enqueue (new DLError (task.session, e.Message,0));
                workerList.Enqueue(worker);
            }
		}


		/// <summary>
		/// Runs on a thread-pool thread and only flags the worker and queues the result, leaving
		/// the abort and error report to ReadResponseStream. If the real response still arrives and
		/// is queued, ResetWorker has by then changed httpStateId, so that entry is ignored.
		/// </summary>
		private static void RequestTimeoutCallback(object state, bool timedOut)
		{
			if (timedOut)
			{
				IAsyncResult bginResult = state as IAsyncResult;

				var httpState = bginResult.AsyncState as HttpState;
				httpState.worker.requestTimeout = true;

				DLT.Instance.respRet.Enqueue (bginResult);

			}
		}



		ThreadSafeCollections.LockFreeQueue<IAsyncResult> respRet = new LockFreeQueue<IAsyncResult>();

		/// <summary>
		/// Runs on a thread-pool thread when the response is ready; it only queues the result and
		/// wakes the Work loop.
		/// </summary>
		void RequestCallBack(IAsyncResult asynchronousResult)
        {
			respRet.Enqueue (asynchronousResult);

			var httpState = asynchronousResult.AsyncState as HttpState;
			var worker = httpState.worker;
			var task = worker.task;

			_eventWork.Set ();
        }

		ThreadSafeCollections.LockFreeQueue<IAsyncResult> readRet = new LockFreeQueue<IAsyncResult>();

		/// <summary>
		/// Same scheme as RequestTimeoutCallback for one BeginRead: flags readTimeout and queues
		/// the result for ReadResponseStreamNext.
		/// </summary>
		private static void ReadTimeoutCallback(object state, bool timedOut){
			if (timedOut)
			{
				IAsyncResult bginResult = state as IAsyncResult;
				var httpState = bginResult.AsyncState as HttpState;
				httpState.worker.readTimeout = true;
				DLT.Instance.readRet.Enqueue (bginResult);
			}
		}


		void GetReadCallback(IAsyncResult asyncResult)
		{
			readRet.Enqueue (asyncResult);

			var httpState = asyncResult.AsyncState as HttpState;
			var worker = httpState.worker;
			var task = worker.task;
			_eventWork.Set ();
		}

		/// <summary>
		/// Returns the worker when it should go back to the idle queue (request timeout, non-200
		/// status or exception) and null when it stays busy, either because reading has started or
		/// because the result was stale.
		/// </summary>
		Worker ReadResponseStream(IAsyncResult asyncResult)
        {
			var httpState = asyncResult.AsyncState as HttpState;
			var worker = httpState.worker;
            var task = worker.task;
            var request = worker.request;

			var readSize = downloadReadSize + 0;

			try{
				if (worker.httpStateId != httpState.id) {
					return null;
				}

				if (worker.requestTimeout) {
					Log ("ReadResponseStream " + task.tarPath +" "+task.session + " Timeout Worker:" + worker.id);
					errorMsg.Enqueue (new DLError (task.session, "REQUEST TIMEOUT"));
					request.Abort ();
					ResetWorker (worker);

					return worker;
				}
				
				// For error statuses such as 404, EndGetResponse throws a WebException, which the
				// catch below reports with its Status.
				var resp = (HttpWebResponse)request.EndGetResponse (asyncResult);

				if (resp.StatusCode != HttpStatusCode.OK) {
					Log ("ReadResponseStream " + task.url + " error " + resp.StatusCode);
					errorMsg.Enqueue (new DLError (task.session, resp.StatusCode.ToString ()));
					resp.Close ();
					ResetWorker (worker);

					return worker;
				}

                var respStream = resp.GetResponseStream();

				// The body goes to tarPath plus TEMP_SUFFIX; File.Create truncates any leftover
				// file, and tarPath itself is replaced only after the download completes.
				var fileStream = File.Create(task.tarPath + TEMP_SUFFIX);

				// Kept on the worker so ResetWorker closes them after any later failure.
				worker.response = resp;
				worker.respStream = respStream;
				worker.fileStream = fileStream;


				// The first read fills the buffer from offset 0 with at most readSize bytes; its
				// completion or timeout arrives through readRet.
				var readAsyncResult = respStream.BeginRead(worker.buffer, 0, readSize,  new AsyncCallback(GetReadCallback), httpState);
				ThreadPool.RegisterWaitForSingleObject ( readAsyncResult.AsyncWaitHandle, new WaitOrTimerCallback ( ReadTimeoutCallback ), readAsyncResult, ReadTimeoutInterval, true );

				return null;
                
                }catch(WebException webEx)
				{
                	Log ("ReadResponseStream " + task.url + " error " + webEx.Message + "\n" + webEx.StackTrace);
					errorMsg.Enqueue (new DLError (task.session, webEx.Message+ "\n" + webEx.StackTrace, (int)webEx.Status));
				}catch(Exception e){
					Log ("ReadResponseStream " + task.url + " error " + e.Message+"\n"+e.StackTrace);
					errorMsg.Enqueue (new DLError (task.session, e.Message+ "\n" + e.StackTrace));
            	}
			ResetWorker (worker);

			return worker;
        }

		static string TEMP_SUFFIX = "____tmp";

		/// <summary>
		/// Deletes an existing destination first, since File.Move does not overwrite.
		/// </summary>
		static void FileMove(string src, string dest) {
			if (File.Exists(dest)) {
				File.Delete(dest);
			}
			File.Move(src, dest);
		}

		/// <summary>
		/// Handles each completed or timed-out read: a zero-byte result means the body has ended,
		/// while a non-empty read is appended to the buffer and the next read is started. The
		/// return value means the same as in ReadResponseStream.
		/// </summary>
		Worker ReadResponseStreamNext(IAsyncResult asyncResult)
		{
			var httpState = asyncResult.AsyncState as HttpState;
			var worker = httpState.worker;
			var task = worker.task;

			var readSize = downloadReadSize + 0;

			try{
				if (worker.httpStateId != httpState.id) {
					return null;
				}

				if (worker.readTimeout) {
					Log ("ReadResponseStreamNext " + task.tarPath + " "+ task.session+ " Timeout Worker:" + worker.id);

					// With the default limit of 3, the first three timeouts restart the task
					// (retryTimes becomes 1, 2, 3) and the fourth reports READ TIMEOUT, so a task
					// gets up to four attempts.
					if (worker.retryTimes >= ReadTimeoutRetryTimes) {
						errorMsg.Enqueue (new DLError (task.session, "READ TIMEOUT"));
						ResetWorker (worker);
						worker.retryTimes = 0;
						return worker;
					} else {
						Log ("ReadResponseStreamNext " + task.tarPath + " "+ task.session+ " Try Again Worker:" + worker.id);
						ResetWorker (worker);
						worker.retryTimes += 1;
						// Starts over with a new request and id; the temp file is recreated and
						// hashing restarts from the beginning.
						StartTask (worker, task);
						return null;
					}

				}

				var readSum = worker.respStream.EndRead (asyncResult);

				if (readSum > 0) {
					// Receives only this read's byte count, not the running total.
					readCallBack.Invoke (task.session, readSum);
					worker.sumRead += readSum;
					// Flushes when the next read might not fit. With BUFF_SIZE 2097152 and
					// readSize 65536, any sumRead of 2031616 or more reaches 2097152, so the
					// buffer is written and hashed and reading restarts at offset 0.
					if (worker.sumRead + readSize >= BUFF_SIZE) {
                        GetDebugStopwatch("write_file").Start();
                        worker.fileStream.Write(worker.buffer, 0, worker.sumRead);
                        GetDebugStopwatch("write_file").Stop();

                        if (!string.IsNullOrEmpty (worker.task.hash)) {
							GetDebugStopwatch("calc_md5").Start();
							worker.crypto.TransformBlock (worker.buffer, 0, worker.sumRead, worker.buffer,0);
							GetDebugStopwatch("calc_md5").Stop();
						}

						worker.sumRead = 0;
					}
					// The next read lands right after the bytes already buffered.
					var readAsyncResult = worker.respStream.BeginRead(worker.buffer, worker.sumRead, readSize,  new AsyncCallback(GetReadCallback), httpState);
					ThreadPool.RegisterWaitForSingleObject ( readAsyncResult.AsyncWaitHandle, new WaitOrTimerCallback ( ReadTimeoutCallback ), readAsyncResult, ReadTimeoutInterval, true );

					return null;
				} else {

					// End of body: write and hash whatever is still buffered before closing.
					if (worker.sumRead > 0) {
                    GetDebugStopwatch("write_file").Start();
                    
                        worker.fileStream.Write(worker.buffer, 0, worker.sumRead);

                        GetDebugStopwatch("write_file").Stop();
                        if (!string.IsNullOrEmpty (worker.task.hash)) {
						GetDebugStopwatch("calc_md5").Start();
						 worker.crypto.TransformBlock (worker.buffer, 0, worker.sumRead, worker.buffer,0);
						GetDebugStopwatch("calc_md5").Stop();
						}
						worker.sumRead = 0;
					}
					worker.fileStream.Close ();

					worker.respStream.Close ();
					worker.response.Close ();	
					
					var fileTag = task.session;

					if (!string.IsNullOrEmpty (worker.task.hash)) {
						//md5str
						GetDebugStopwatch("calc_md5").Start();
						// An empty final block completes the hash so crypto.Hash can be read.
						worker.crypto.TransformFinalBlock (worker.buffer, 0,0);
						GetDebugStopwatch("calc_md5").Stop();
						var data = worker.crypto.Hash;
						// Formats the 16 hash bytes as 32 lowercase hex characters; the comparison
						// with task.hash is case-sensitive.
						var sBuilder = new StringBuilder (32);
						for (int i = 0; i < data.Length; ++i) {
							sBuilder.Append (data[i].ToString ("x2"));
						}

						if (sBuilder.ToString () == task.hash) {

							FileMove(task.tarPath + TEMP_SUFFIX, task.tarPath);
							finishSession.Enqueue (fileTag);						
						} else {
							Log("ReadResponseStream " + task.url + " error MD5ERROR");
							errorMsg.Enqueue (new DLError (task.session, "MD5ERROR"));
						}
					}else
					{
						FileMove(task.tarPath + TEMP_SUFFIX, task.tarPath);
						finishSession.Enqueue (fileTag);
					}
					ResetWorker (worker);
					worker.retryTimes = 0;
					return worker;
				}

				
			}catch(WebException webEx)
            {
				Log ("ReadResponseStreamNext " + task.url + " error " + webEx.Message+ "\n" + webEx.StackTrace);
				errorMsg.Enqueue (new DLError (task.session, webEx.Message+ "\n" + webEx.StackTrace, (int)webEx.Status));
			}catch(Exception e){
				Log ("ReadResponseStreamNext " + task.url + " error " + e.Message+"\n"+e.StackTrace);
				errorMsg.Enqueue (new DLError (task.session, e.Message+ "\n" + e.StackTrace));
            }
			// Any exception ends the task with an error and frees the worker for the idle queue.
			ResetWorker (worker);

			return worker;
		
		}
        
        Task NewTask()
		{
			return new Task ();
		}

		/// <summary>
		/// _eventWork wakes the loop to hand out tasks; _eventRead is waited on with a
		/// downloadInterval timeout to pace the loop.
		/// </summary>
		System.Threading.AutoResetEvent _eventWork = new AutoResetEvent (false);
		System.Threading.AutoResetEvent _eventRead = new AutoResetEvent (false);

		/// <summary>
		/// Each pass waits up to 1 ms for _eventWork and, if it was signalled, pairs idle workers
		/// with queued tasks until either runs out. It then handles at most one response result and
		/// one read result, so the read rate also depends on downloadInterval. Exceptions are
		/// logged and the loop continues.
		/// </summary>
		void Work()
		{
			for(;;)
			{
                try
                {
				if (_eventWork.WaitOne (1)) {
					Worker w;
					while(workerList.Dequeue(out w))
					{

						Task t;
						if (taskQueue.Dequeue (out t)) {
							StartTask (w,t);
						} else {
							// No task left: requeue the worker and stop pairing.
							workerList.Enqueue (w);
							break;
						}
					}

				}

					if (downloadInterval > 0) {
						_eventRead.WaitOne (downloadInterval);
					}


				IAsyncResult readRes;

				if (respRet.Dequeue (out readRes))
				{
					var retWorker = ReadResponseStream(readRes);
					if (retWorker != null)
						{
							workerList.Enqueue(retWorker);
						}

				}  

				

				if (readRet.Dequeue(out readRes))
				{
					var retWorker = ReadResponseStreamNext(readRes);
					if (retWorker != null)
					{
						workerList.Enqueue(retWorker);
					}

				}


				
				Dump();

            }catch(Exception e)
            {
                    Log("[dlt] Work Exception!!! " + e.Message+ "\n" + e.StackTrace);

                }

			}
		}

		/// <summary>
		/// Only in debug mode, and at most once every 10 seconds, logs the state of each pooled
		/// worker.
		/// </summary>
		void Dump()
		{
			if (!debug) {
				return;
			}

			if ((DateTime.Now - lastDump).TotalSeconds < 10) {
				return;
			}

			lastDump = DateTime.Now;

			var sb = new StringBuilder();
			foreach (var w in allWorkers) {
				sb.Append (w.ToString ());
			}
			Log (sb.ToString ());
		}

		/// <summary>
		/// Defaults: 3 workers, a 60 s request timeout, a 10 s read timeout and 3 read retries; the
		/// timeouts are in milliseconds as passed to RegisterWaitForSingleObject.
		/// </summary>
		private int maxWorkerCount = 3;
		private int requestTimeoutInterval = 60000;
		private int readTimeoutInterval = 10000;
		private int readTimeoutRetryTimes = 3;
		private static DLT instance = null;
    }
}
