/*
 * Runs HTTP requests as Unity coroutines on GameLuaMain.Instance and reports each outcome by
 * appending an HttpEvent to the shared static events list, never through a callback. Each public
 * request method takes the next value of a static counter as a session id, starts the matching
 * private coroutine with that id and returns the id at once, so the caller can pick its Progress,
 * Error and Succeed events out of the list. The GET and POST coroutines share one pattern: build a
 * WWW request, wait on it while pushing occasional Progress events, then push exactly one Error or
 * Succeed event and dispose the request. Two fire-and-forget posts, one sending a hashed log
 * record and one sending a JSON text message, only log their outcome and add no events.
 */
using LitJson;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using UnityEngine;
using File = System.IO.File;
using daldarel.Service;

namespace daldarel.Service
{
    public static class HttpSrv
    {
        public enum HttpEventType{
            Succeed = 0,
            Error = 1,
            Progress = 2,
        }
        /// <summary>
        /// Serialized by JsonUtility in _post_to_dev_svr; because it is filled as an unassigned
        /// local struct, every field must be set there before use, so adding a field means adding
        /// an assignment.
        /// </summary>
        private struct LogInfo
        {
            public string user_id;
            public string user_name;
            public string platform;
            public string crashid;
            public string type;
            public string content;
            public string branch;
            public string scriptID;
            public string appVersion;
            public string clientVersion;
        }
        /// <summary>
        /// For Succeed, data1 is 100 and data2 holds the response bytes; for Error, data1 is -1 and
        /// data2 is the UTF-8 error text; for Progress, data1 is bytesDownloaded and data2 is null.
        /// </summary>
        public struct HttpEvent
        {
            public int session;
            public HttpEventType type;
            public int data1;
            public byte[] data2;
            public HttpEvent(int s, HttpEventType t, int d1, byte[] d2)
            {
                this.session = s;
                this.type = t;
                this.data1 = d1;
                this.data2 = d2;
            }
        }
        /// <summary>
        /// Post-incremented by each request starter, so ids go 0, 1, 2 and so on;
        /// http_post_to_xuanxuan and SendSthToSvr do not take one.
        /// </summary>
        static int session = 0;

        /// <summary>
        /// Only ever appended to in this class; coroutines from different requests add to it in
        /// whatever order they finish, so entries must be matched by session.
        /// </summary>
        public static List<HttpEvent> events = new List<HttpEvent>(10);
        /// <summary>
        /// A Progress event is added on every 1000th pass of a wait loop, not on every pass.
        /// </summary>
        private const int NOT_DONE_CNT = 1000;
        
        const string NATIVE_DLL = "unity_ar";
        
        /// <summary>
        /// Writes a signature of the first sz bytes of data into sig; the caller supplies the
        /// output buffer.
        /// </summary>
        [DllImport(NATIVE_DLL, CallingConvention = CallingConvention.Cdecl)]
        public extern static int daldarel_md5_signature(byte[] data, int sz, byte[] sig);

        public static int http_get(string url) {
            int s = session++;
            GameLuaMain.Instance.StartCoroutine(_http_get(url, s));
            return s;
        }
        /// <summary>
        /// headers is a flat array of key, value pairs, for example {"Accept", "text/plain"} sets
        /// one header; it may be null.
        /// </summary>
        public static int http_get_with_header(string url, string[] headers)
        {
            int s = session++;
            GameLuaMain.Instance.StartCoroutine(_http_get_with_header(url, headers, s));
            return s;
        }

        /// <summary>
        /// paramters is a flat array of name, value pairs that become form fields, so it needs an
        /// even length.
        /// </summary>
        public static int http_post(string url, string[] paramters) {
            int s = session++;
            GameLuaMain.Instance.StartCoroutine(_http_post(url, s, paramters));
            return s;
        }
        /// <summary>
        /// body is sent as UTF-8 bytes; headers follows the same key, value pair layout as
        /// http_get_with_header.
        /// </summary>
        public static int http_post_bytes(string url, string body, string[] headers)
        {
            int s = session++;
            GameLuaMain.Instance.StartCoroutine(_http_post_bytes(url, s, body, headers));
            return s;
        }
            
        /// <summary>
        /// Returns nothing and adds no events; only the first entry of paramters is sent.
        /// </summary>
        public static void http_post_to_xuanxuan(string url, string[] paramters)
        {
            GameLuaMain.Instance.StartCoroutine(_post_to_xuanxuan(url, paramters));
        }
        private static string error_srv_url2 = "http://crash-report.example/dl/project/create";
        static System.Collections.IEnumerator _http_get_with_header(string url, string[] headers, int session)
        {
            // form发送的时候自动会附带上form自己的header 例如content-type=xform，但是我们这里需要发送json所以不能用form
            var hh = new WWWForm().headers;
            if (headers != null)
            {
                // Steps by two, reading a key and its value; a later duplicate key overwrites the
                // earlier value.
                for (int i = 0; i < headers.Length; i += 2)
                {
                    hh[headers[i]] = headers[i + 1];
                }
            }
            Log.UnityLine("HTTP GET WITH HEADER");
            Log.UnityLine("GET URL" + url);
            Log.UnityLine("GET HEADER:");
            foreach (var kv in hh)
            {
                Log.UnityLine($"HEADER:key = {kv.Key}  value = {kv.Value}");
            }
            int notDoneCnt = 0;
            // With null post data WWW sends a GET while still applying the custom headers.
            var www = new WWW(url, null, hh);
            // Loops until the request finishes or reports an error; each pass yields the WWW back
            // to Unity.
            while (!www.isDone && www.error == null)
            {
                int loadSize = www.bytesDownloaded;
                // notDoneCnt resets to 0 after each Progress event, so the next one comes after
                // another 1000 passes.
                if (++notDoneCnt >= NOT_DONE_CNT) {
                    notDoneCnt = 0;
                    events.Add(new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Progress, loadSize, null));
                    
                }
                
                yield return www;
            }

            // Checked before the success branch, so a request with an error text never produces a
            // Succeed event.
            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityWarning($"<color=red>http got err: {www.error}</color>");
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Error, -1, Encoding.UTF8.GetBytes(www.error))
                );
            }
            else
            {
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Succeed, 100, www.bytes)
                );
            }

            www.Dispose();
        }

        static System.Collections.IEnumerator _http_get(string url, int session) {
            int notDoneCnt = 0;
            Log.UnityLine("HTTP GET");
            Log.UnityLine("GET URL" + url);
            var www = new WWW(url);
            while (!www.isDone && www.error == null) {
                int loadSize = www.bytesDownloaded;
                if (++notDoneCnt >= NOT_DONE_CNT) {
                    notDoneCnt = 0;
                    events.Add(new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Progress, loadSize, null));
                }
                yield return www;
            }

            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityWarning("<color=red>http [" + url + "] got err: " + www.error + "</color>");
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Error, -1, Encoding.UTF8.GetBytes(www.error))
                );
            }
            else
            {
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Succeed, 100, www.bytes)
                );
            }
            // Logged on both paths, so it appears even after an error event.
            Log.UnityLine("SUC GET URL" + url);
            www.Dispose();
        }

        static System.Collections.IEnumerator _http_post(string url, int session, string[] paramsters)
        {
            Log.UnityLine("HTTP POST");
            Log.UnityLine("POST URL" + url);
            Log.UnityLine("POST PARAMETER:");
            foreach(var str in paramsters)
            {
                Log.UnityLine(str);
            }
            var form = new WWWForm();
            // Pairs are consumed two at a time: {"id", "7", "name", "a"} yields fields id=7 and
            // name=a.
            for (int i = 0; i < paramsters.Length; i += 2)
            {
                form.AddField(paramsters[i], paramsters[i + 1]);
            }

            var www = new WWW(url, form);
            int notDoneCnt = 0;
            while (!www.isDone && www.error == null)
            {
                int loadSize = www.bytesDownloaded;
                if (++notDoneCnt >= NOT_DONE_CNT) {
                    notDoneCnt = 0;
                    events.Add(new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Progress, loadSize, null));
                    
                }
                yield return www;
            }

            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityWarning($"<color=red>http post err: {www.error}</color>");
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Error, -1, Encoding.UTF8.GetBytes(www.error))
                );
            }
            else
            {
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Succeed, 100, www.bytes)
                );
            }

            www.Dispose();
        }

        static System.Collections.IEnumerator _http_post_bytes(string url, int session, string body, string[] headers = null)
        {
            var form = new WWWForm();
            // Starts from the default headers of an empty form; entries from headers replace or
            // add to them.
            var hh = form.headers;
            if (headers != null)
            {
                for (int i = 0; i < headers.Length; i += 2)
                {
                    hh[headers[i]] = headers[i + 1];
                }
            }

            // Passing raw bytes instead of a form keeps the body exactly as given.
            var www = new WWW(url, Encoding.UTF8.GetBytes(body), hh);
            int notDoneCnt = 0;
            while (!www.isDone && www.error == null)
            {
                int loadSize = www.bytesDownloaded;
                if (++notDoneCnt >= NOT_DONE_CNT) {
                    notDoneCnt = 0;
                    events.Add(new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Progress, loadSize, null));
                    
                }
                yield return www;
            }

            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityWarning($"<color=red>http post err: {www.error}</color>");
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Error, -1, Encoding.UTF8.GetBytes(www.error))
                );
            }
            else
            {
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Succeed, 100, www.bytes)
                );
            }

            www.Dispose();
        }

        public static int http_post_custom_form(string url, WWWForm form, Dictionary<string, string> header)
        {
            int s = session++;
            GameLuaMain.Instance.StartCoroutine(_http_post_custom_form(s, url, form, header));
            return s;
        }

        /// <summary>
        /// Unlike the other request coroutines this one yields once and sends no Progress events.
        /// </summary>
        static System.Collections.IEnumerator _http_post_custom_form(int session, string url, WWWForm form, Dictionary<string, string> header)
        {
            // Sends the form's encoded body with the caller's header dictionary in place of the
            // form's own headers.
            var www = new WWW(url, form.data, header);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityWarning($"<color=red>http post err: {www.error}</color>");
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Error, -1, Encoding.UTF8.GetBytes(www.error))
                );
            }
            else
            {
                events.Add(
                    new HttpEvent(session, daldarel.Service.HttpSrv.HttpEventType.Succeed, 100, www.bytes)
                );
            }

            www.Dispose();
        }
        public static void SendSthToSvr(string type, string data) {
            // The null-conditional skips the post when no GameLuaMain instance exists.
            GameLuaMain.Instance?.StartCoroutine(_post_to_dev_svr(type, data));
        }

        /// <summary>
        /// Shared output buffer for the native signature call; it is filled and converted to Base64
        /// with no yield in between, so each coroutine reads its own result.
        /// </summary>
        private static byte[] md5Tmp = new byte[32];

        static System.Collections.IEnumerator _post_to_dev_svr(string type, string data)
        {
            // A null payload ends the coroutine before anything is sent.
            if (null == data) yield break;
            var form = new WWWForm();
            LogInfo info;
            info.user_name = DaldarelGlobal.GetPlayerName();
            info.user_id = DaldarelGlobal.GetPlayerUUID();
            info.platform = DaldarelGlobal.Platform;
            info.branch = DaldarelGlobal.Branch;
            info.scriptID = DaldarelGlobal.scriptID;
            info.type = type;
            info.appVersion  = "4";
            info.clientVersion = Application.version;
            // The signature is taken over the ASCII bytes of data and stored Base64-encoded as
            // crashid, so identical payloads give identical crashid values.
            var arr = Encoding.ASCII.GetBytes(data);
            daldarel_md5_signature(arr, arr.Length, md5Tmp);
            info.crashid = Convert.ToBase64String(md5Tmp);
            info.content = data;
            // The whole record goes as one form field named data holding the JSON text of info.
            form.AddField("data", JsonUtility.ToJson(info));

            // No session id or event is produced; the response is only waited on and then
            // disposed.
            var www = new WWW(error_srv_url2, form);
            yield return www;
            Debug.Log("[Log] post sth to debug svr");
            www.Dispose();
        }

        static System.Collections.IEnumerator _post_to_xuanxuan(string url, string[] paramsters)
        {
            // JsonConvert.ToString quotes and escapes the text, so a message like He said "hi"
            // lands as a valid JSON string inside {"msgtype": "text", "text": {"content": ...}}.
            string data = $"{{\"msgtype\": \"text\",\"text\": {{\"content\": {JsonConvert.ToString(paramsters[0])}}} }}";

            Dictionary<string, string> headers = new Dictionary<string, string>();
            // Set explicitly because the body is raw JSON bytes, not form data.
            headers["Content-Type"] = "application/json";

            var www = new WWW(url, Encoding.UTF8.GetBytes(data), headers);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Log.UnityLine("Failed to post to dingding:" + www.error);
            }
            else
            {
                Debug.Log("[Log] post sth to dingding succeed");
            }

            www.Dispose();
        }
    }

}
