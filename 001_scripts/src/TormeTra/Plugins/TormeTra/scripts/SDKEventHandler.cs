/*
 * Java proxy that receives native SDK events and forwards each one to a C# delegate as an event id
 * plus a dictionary. onEvent reads the Java param's KEY_RESULT entry as text, parses it into a
 * bool and stores that under KEY_RESULT. The delegate call is skipped when it is null, as it is
 * with the parameterless constructor.
 */
using System.Collections.Generic;
namespace TormeTra
{
    public class SDKEventHandler : UnityEngine.AndroidJavaProxy
    {
        public delegate void onEventCallback(int eventId, IDictionary<string, object> result);

        public const string KEY_RESULT = "result";
        public const string KEY_MSG = "msg";

        public const int EVENT_RESULT = 101;
        public const int EVENT_PRIVACY_AGREED = 100;

        private onEventCallback callback;

        public SDKEventHandler(onEventCallback callback) : base("com.garnorex.tormetra.export.SDKEventHandler")
        {
            this.callback = callback;
        }

        public SDKEventHandler()
            : this(null)
        {
        }

        public void onEvent(int eventId, UnityEngine.AndroidJavaObject param)
        {
            // bool.Parse accepts "true" or "false" in any case, so a Java Boolean's toString
            // parses; any other text throws FormatException.
            bool isSucc = bool.Parse(param.Call<UnityEngine.AndroidJavaObject>("get", KEY_RESULT).Call<string>("toString"));

            var result = new Dictionary<string, object>();
            result.Add(KEY_RESULT, isSucc);

            if (callback != null)
            {
                callback(eventId, result);
            }
        }
    }
}
