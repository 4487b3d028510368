/*
 * Writes tagged messages to the Unity console. The two-argument debug nests its tag, so
 * debug("net","x") logs GarnorexLog#net#x.
 */
using UnityEngine;

namespace TormeTra
{
    public class GarnorexLog
    {
        private const string TAG = "GarnorexLog";
        private const string LOG_FORMAT = "{0}#{1}";
        private const bool isDebug = true;

        public static void debug(string msg)
        {
            Debug.Log(string.Format(LOG_FORMAT, TAG, msg));
        }

        public static void debug(string tag, string msg)
        {
            debug(string.Format(LOG_FORMAT, tag, msg));
        }

        public static void error(string msg, System.Exception e = null) 
        {
            // The exception text is appended with no separator; with a null e, only msg is logged.
            debug(msg + e?.Message);
        }
    }
}
