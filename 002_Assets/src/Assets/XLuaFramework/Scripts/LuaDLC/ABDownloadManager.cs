/*
 * Queues asset bundle downloads through the DLC downloader and calls back once every bundle in a
 * request is local. DownloadBundles drops bundles that are not remote, opens one DLC session per
 * remote bundle, and records session-to-bundle and bundle-to-task maps. OnBundleDownload is
 * registered by Init and consumes those maps when DLC reports a session, then completes or retries
 * tasks. allTasks marks which tasks are still live, so stale entries left in other bundles' lists
 * are skipped. DownloadBundlesSync runs the same path by pumping DLC updates on the calling
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using daldarel.dlc.V3;
using daldarel.res;
using UnityEngine;

public class ABDownloadManager
{    
    /// <summary>
    /// One download request: the full bundle list as requested, caller state handed back to cb, and
    /// the attempt number used for retries.
    /// </summary>
    public class Task
    {
        public int id;
        public int retryTimes;
        public string[] bundles;
        public object param;
        public Action<object, bool> cb;
    }

    private static ABDownloadManager instance;
    public static ABDownloadManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ABDownloadManager();
            }
            return instance;
        }
    }

    
    public delegate void ABDownloadErrorEvent(string a);
    static public event ABDownloadErrorEvent OnABDownloadError;
    /// <summary>
    /// Passes the message to OnABDownloadError subscribers if there are any. Otherwise, when the
    /// loading progress UI is initialised, it shows a localized failure box whose confirm closes it
    /// and restarts the resource update. With neither, the message is dropped.
    /// </summary>
    public void ReportError(string e)
    {
        if (ABDownloadManager.OnABDownloadError != null)
        {
            ABDownloadManager.OnABDownloadError(e);
        }
        else
        {
            if (LoadingProgress.Progress.IsInited)
            {
                LoadingProgress.Progress.ShowMsg(LangMgr.GetLang(LangMgr.LangTable.DownloadABFailed), () =>
                {
                    LoadingProgress.Progress.CloseMsgBox();
                    //刷新如何
                    CheckResAB.StartUpdate();
                });
            }
        }
    }

    /// <summary>
    /// Maps a DLC session id to the bundle it downloads; the entry is removed when that session's
    /// event arrives.
    /// </summary>
    private Dictionary<int, string> dictSession2Bundle = new Dictionary<int, string>();
    /// <summary>
    /// Tasks waiting on each bundle. Several tasks may share one bundle, and a task appears in the
    /// list of each of its remote bundles.
    /// </summary>
    private Dictionary<string, List<Task>> dictBundle2Tasks = new Dictionary<string, List<Task>>();
    /// <summary>
    /// Live tasks. A task leaves this set when it completes or fails, which makes its leftover
    /// entries in other bundles' lists inert.
    /// </summary>
    private HashSet<Task> allTasks = new HashSet<Task>();
    private bool isInited = false;

    private static int TaskID = 0;
    /// <summary>
    /// Pre-increments, so ids start at 1 and 0 stays free as DownloadBundles' result for "nothing
    /// to wait for".
    /// </summary>
    static int NewTaskID { get { return ++ABDownloadManager.TaskID; } }



    /// <summary>
    /// Idempotent: clears the maps and subscribes OnBundleDownload to DLC events only once. It must
    /// run before DownloadBundles, or completion events never reach this class.
    /// </summary>
    public void Init()
    {
        if(isInited)
        {
            return;
        }
        isInited = true;

        dictSession2Bundle.Clear();
        dictBundle2Tasks.Clear();
        allTasks.Clear();
        DLC.Inst.AddEventCb(OnBundleDownload);
    }

    public void OnBundleDownload(int session, DLC.DLCError err = null)
    {
        // Sessions not opened by DownloadBundles are ignored.
        if (!dictSession2Bundle.ContainsKey(session))
        {
            return;
        }
        var bundleName = dictSession2Bundle[session];
        dictSession2Bundle.Remove(session);

        var tasks = dictBundle2Tasks[bundleName];
        dictBundle2Tasks.Remove(bundleName);

        // Success is judged by DLC's state for the patch file, not by err. On success the bundle
        // is registered with the patch file manager under its config hash.
        if (DLC.Inst.IsSucc(Path.Combine(ABConfig.PatchPath, bundleName)))
        {
            var node = ABConfig.GetABNode(bundleName, true);
            ABFileManagerPatch.Instance.AddBundle(bundleName, node.hash);
            foreach (var task in tasks)
            {
                if (!allTasks.Contains(task))
                {
                    continue;
                }
                // A task is done only when none of its bundles is still reported remote. Otherwise
                // it stays live and waits for another bundle's event.
                var ok = true;
                foreach (var relName in task.bundles)
                {
                    if (IsNeedDownload(relName))
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok)
                {
                    allTasks.Remove(task);
                    task.cb(task.param, true);
                }
            }
        }
        else
        {
            foreach (var task in tasks)
            {
                if (!allTasks.Contains(task))
                {
                    continue;
                }
                // A retry drops the old task and submits a new one with a new id for the same
                // bundles. Starting from the default retryTimes of 1, failures resubmit as 2 and
                // then 3; a third failure calls cb with false and reports the error.
                allTasks.Remove(task);
                if (task.retryTimes < 3)
                {
                    DownloadBundles(task.param, task.bundles, task.cb, task.retryTimes + 1);
                    continue;
                }
                else
                {
                    task.cb(task.param, false);
                    ReportError(string.Format("mod:ABDownloadManager msg:downloadfailed suggest:restart"));
                    daldarel.Service.Log.UnityLine("[ABDownloadManager] download failed!");
                }
                
            }
        }
    }

    public bool IsNeedDownload(string bundleName)
    {
        // True when ABConfig locates the bundle remotely, meaning it still has to be fetched.
        return ABConfig.QueryLocate(bundleName) == ABConfig.ABLocate.remote;
    }
    List<string> listRemote = new List<string>();
    /// <summary>
    /// 异步下载指定bundle文件
    /// </summary>
    /// <returns>返回等待任务标记</returns>
    public int DownloadBundles(object param, string[] bundles, Action<object, bool> cb, int retryTimes = 1)
    {
        // A null list, or one with no remote bundles, completes at once: cb(param, true) runs
        // before 0 is returned.
        if (bundles == null)
        {
            cb(param, true);
            return 0;
        }
        // listRemote is a member buffer that is reused and refilled on each call.
        listRemote.Clear();
        foreach (var name in bundles)
        {
            if (IsNeedDownload(name))
            {
                listRemote.Add(name);
            }
        }
        if (listRemote.Count == 0)
        {
            cb(param, true);
            return 0;
        }

        var task = new Task()
        {
            id = NewTaskID,
            retryTimes = retryTimes,
            bundles = bundles,
            param = param,
            cb = cb,
        };
        daldarel.Service.Log.UnityLine(string.Format("[ABDownloadManager] DownloadBundles {0} {1}", task.retryTimes, string.Join(",", bundles)));
        foreach (var name in listRemote)
        {
            var node = ABConfig.GetABNode(name, true);
            var url = DaldarelGlobal.GetResPath(name);
            // Each remote bundle gets its own high-priority session, written to the patch path and
            // checked against the config hash.
            var session = DLC.Inst.ApplyDlc(url, Path.Combine(ABConfig.PatchPath, name), node.hash, DLC.PriorityTask.High);
            dictSession2Bundle[session] = name;
            List<Task> subTasks;
            if (!dictBundle2Tasks.TryGetValue(name, out subTasks))
            {
                subTasks = new List<Task>();
                dictBundle2Tasks[name] = subTasks;
            }
            subTasks.Add(task);
        }
        allTasks.Add(task);
        return task.id;
    }

    enum SyncState
    {
        none = 1,
        doing = 2,        
        succuess = 3,
        fail = 4,
    }
    void OnSyncTaskDone(object ignore, bool suc)
    {
        syncState = suc ? SyncState.succuess : SyncState.fail;
    }
    SyncState syncState = SyncState.none;
    /// <summary>
    /// 阻塞式下载bundle
    /// </summary>
    public bool DownloadBundlesSync(string[] bundles)
    {
        // Blocks the caller, pumping DLC.Inst.Update every 10 ms until OnSyncTaskDone sets a final
        // state. Resubmitted tasks keep OnSyncTaskDone as their callback, so retries run inside
        // this loop and only final success or final failure ends it.
        var id = DownloadBundles(null, bundles, OnSyncTaskDone);
        if(id == 0)
        {
            return true;
        }
        // Resets any final state left by an earlier call before waiting.
        syncState = SyncState.doing;
        while(true)
        {
            DLC.Inst.Update();
            if(syncState == SyncState.succuess || syncState == SyncState.fail)
            {
                break;
            }
            Thread.Sleep(10);
        }
        return syncState == SyncState.succuess;
    }

    public string Dump()
    {
        return "";
    }

    public ABDownloadManager()
    {

    }
}
