/*
 * Collects DLC.Inst's download-finish, error and read-progress events into static collections that
 * other code reads or replaces through the public properties. The Register methods attach
 * OnFileDownload and OnFileRead to DLC.Inst, and the Unregister methods detach them.
 */
using UnityEngine;
using System.Collections.Generic;
using ThreadSafeCollections;

namespace daldarel.dlc.V3
{
    public class LuaDLCHelper
    {
        public static List<int> FinishSession { get { return finishSession; } set { finishSession = value; } }
        public static List<DLC.DLCError> ErrMsg { get { return errMsg; } set { errMsg = value; } }
        public static Dictionary<int, int> ReadMsg { get { return readMsg; } set { readMsg = value; } }

        static List<int> finishSession = new List<int>();
        static List<DLC.DLCError> errMsg = new List<DLC.DLCError>();
        static Dictionary<int, int> readMsg = new Dictionary<int, int>();
        public static void RegisterFinishEventListener()
        {
            DLC.Inst.AddEventCb(OnFileDownload);
        }
        public static void UnregisterFinishEventListener()
        {
            DLC.Inst.RemoveEventCb(OnFileDownload);
        }
        public static void RegisterReadEventListener()
        {
            DLC.Inst.AddReadEventCb(OnFileRead);
        }
        public static void UnregisterReadEventListener()
        {
            DLC.Inst.RemoveReadEventCb(OnFileRead);
        }
        /// <summary>
        /// A non-null err goes to ErrMsg and the session is not recorded as finished; otherwise the
        /// session is appended to FinishSession, duplicates included.
        /// </summary>
        public static void OnFileDownload(int session, DLC.DLCError err=null)
		{
			if (err != null) {
				errMsg.Add (err);
			}else
            finishSession.Add(session);
        }

        /// <summary>
        /// Keeps a running byte total per session: reads of 100 and then 50 for session 7 leave
        /// ReadMsg[7] at 150.
        /// </summary>
        public static void OnFileRead(int session, int read)
        {
            int present = 0;
            if (readMsg.ContainsKey(session))
            {
                present = readMsg[session];
            }
            present += read;

            readMsg[session] = present;
        }
    }
}
