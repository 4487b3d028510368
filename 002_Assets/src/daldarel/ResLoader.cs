/*
 * Runs load and unload coroutines through a pair of queues, using up to 20 worker coroutines on
 * one persistent object. Callers enqueue an enumerator, and a new worker starts only while fewer
 * than 20 exist. Each worker repeatedly takes one unload job, then one load job, runs each to
 * completion as a nested coroutine, and exits when both queues are empty. Unloads wait until no
 * load is running. Load callbacks receive the caller's original enumerator, not the wrapper that
 * was queued.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using daldarel.res;

namespace daldarel
{
    /// <summary>
    /// 所有的异步加载/卸载 行为将在这里罗列 并同时执行
    /// </summary>
    public class ResLoader : MonoBehaviour
    {
        /// <summary>
        /// Example: 25 jobs queued in one frame start 20 workers; the other 5 are taken by those
        /// workers as each loops back to the queues.
        /// </summary>
        int maxWorkerCnt = 20; // task 处理线程
        Queue<IEnumerator> loadTask = new Queue<IEnumerator>();
        Queue<IEnumerator> unloadTask = new Queue<IEnumerator>();

        /// <summary>
        /// Keyed by the queued enumerator, which for loads is the wrapper from
        /// CheckResUtil.Throwable; job2RealJob maps that wrapper back to what the caller passed.
        /// </summary>
        Dictionary<IEnumerator, string> jobDesc = new Dictionary<IEnumerator, string>();
        Dictionary<IEnumerator, Action<IEnumerator>> jobFinishCb = new Dictionary<IEnumerator, Action<IEnumerator>>();
        Dictionary<IEnumerator, IEnumerator> job2RealJob = new Dictionary<IEnumerator, IEnumerator>();

        /// <summary>
        /// Count jobs currently running, as opposed to waiting; HasLoadTask and HasUnLoadTask
        /// combine both.
        /// </summary>
        int inLoad = 0;
        int inUnLoad = 0;

        int workerCnt = 0;

        public static ResLoader Instance;

        public delegate void invokeFunc();
        public invokeFunc checkFunc;

        void Awake()
        {
            // The latest instance to wake becomes Instance.
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }

        void OnDestroy()
        {
            StopAllCoroutines();
        }

        void ExceptionHandler(Exception e)
        {
            Debug.LogException(e);
        }

        /// <summary>
        /// 开始异步加载资源地方
        /// </summary>
        /// <param name="r">异步加载资源的地方 yield return www;当www中途destroy的时候这个将报错</param>
        public void StartAsyncLoad(IEnumerator r, string desc = null, Action<IEnumerator> finishCb = null )
        {
            IEnumerator sr = r;
            r = CheckResUtil.Throwable(r, ExceptionHandler);
            loadTask.Enqueue(r);
            if (desc != null)
                jobDesc[r] = desc;
            if (finishCb != null)
            {
                jobFinishCb[r] = finishCb;
                // Only stored with a callback, since the original enumerator is needed for nothing
                // else.
                job2RealJob[r] = sr;
            }
            if (workerCnt < maxWorkerCnt)
            {
                workerCnt++;
                StartCoroutine(Worker());
            }
        }
        /// <summary>
        /// 开始异步卸载资源的地方
        /// </summary>
        /// <param name="r">异步操作如果还没开始时的处理，尽量是异步操作</param>
        public void StartUnloadRes(IEnumerator r, string desc = null)
        {
            unloadTask.Enqueue(r);
            if (desc != null)
                jobDesc[r] = desc;
            if (workerCnt < maxWorkerCnt)
            {
                workerCnt++;
                StartCoroutine(Worker());
            }
        }

        /// <summary>
        /// 关闭后，后续所有的协程都不会继续执行
        /// </summary>
        public void CloseAllJob()
        {
            loadTask.Clear();
            unloadTask.Clear();
            jobDesc.Clear();
        }

        /// <summary>
        /// 是否有正在加载的东西...
        /// </summary>
        public bool HasLoadTask()
        {
            return inLoad > 0 || loadTask.Count > 0;
        }

        public bool HasUnLoadTask()
        {
            return inUnLoad > 0 || unloadTask.Count > 0;
        }

        /// <summary>
        /// 调试 用来判断速度是不是加载/卸载的瓶颈
        /// </summary>
        public void DiagnoseJobQueue()
        {
            if (HasLoadTask())
            {
                Debug.Log(string.Format("ResLoader: Has--[LOAD]--Task : inLoad {0} loadTask.Count {1}", inLoad, loadTask.Count));
                foreach (var r in loadTask)
                {
                    string s = "";
                    if(jobDesc.TryGetValue(r, out s))
                        Debug.Log("loadTask loading :" + jobDesc[r]);
                }
            }
            if (HasUnLoadTask())
            {
                Debug.Log(string.Format("ResLoader: Has--[UN-load]--Task : inUnLoad {0} unloadTask.Count {1}", inUnLoad, unloadTask.Count));
                foreach (var r in unloadTask)
                {

                    string s = "";
                    if (jobDesc.TryGetValue(r, out s))
                        Debug.Log("unloadTask loading :" + jobDesc[r]);
                }
            }
        }
        IEnumerator Worker()
        {
            while (true)
            {
                if (unloadTask.Count > 0)
                {
                    // While a load is running, the worker only waits a frame and retries without
                    // taking loads either, so queued unloads go ahead of queued loads. A load can
                    // still start while an unload runs once the unload queue is empty.
                    if (inLoad > 0)
                    {
                        yield return null;
                        continue;
                    }
                    var job = unloadTask.Dequeue();
                    inUnLoad++;
                    // Descriptions are dropped on dequeue, so DiagnoseJobQueue lists only jobs
                    // still waiting.
                    jobDesc.Remove(job);
                    yield return job;
                    inUnLoad--;
                }

                if (loadTask.Count > 0)
                {
                    var job = loadTask.Dequeue();
                    inLoad++;
                    jobDesc.Remove(job);
                    yield return job;
                    inLoad--;
                    if (jobFinishCb.ContainsKey(job))
                    {
                        Action<IEnumerator> cb = jobFinishCb[job];
                        // A throwing callback is logged, and its entries below are removed either
                        // way.
                        try
                        {
                            IEnumerator real = job2RealJob[job];
                            cb(real);
                        }
                        catch(Exception e)
                        {
                            Debug.LogException(e);
                        }
                        jobFinishCb.Remove(job);
                        job2RealJob.Remove(job);
                    }    
                }
                // workerCnt drops only when a worker exits here, so a job queued meanwhile is
                // either picked up by a running worker or starts a new one.
                if (loadTask.Count + unloadTask.Count == 0)
                {
                    break;
                }
            }
            workerCnt--;
        }
        void Update()
        {
            if (checkFunc != null)
                checkFunc();
        }
    }
}
