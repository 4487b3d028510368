// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient on a background task; file:// (or a plain path) read from disk at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        volatile bool done;
        string err;
        byte[] data = Array.Empty<byte>();
        long received, expected = -1;

        public string url { get; }
        public WWW(string url) : this(url, (byte[])null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (!url.Contains("://") || url.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) ReadFile();
            else Task.Run(() => Fetch(postData, headers));
        }

        public override bool keepWaiting => !done;
        public bool isDone => done;
        public string error => done ? err : null;
        public byte[] bytes => done ? data : Array.Empty<byte>();
        public string text => done ? Decode(data) : "";
        public int bytesDownloaded => (int)Interlocked.Read(ref received);
        public int size => bytesDownloaded;
        public float progress => done ? 1f : expected > 0 ? (float)bytesDownloaded / expected : 0f;
        public Texture2D texture { get { var t = new Texture2D(2, 2); if (done) t.LoadImage(data); return t; } }
        public Dictionary<string, string> responseHeaders => done ? headers : new Dictionary<string, string>();
        public void Dispose() => cts.Cancel();

        static string Decode(byte[] b)
        {
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }

        void ReadFile()
        {
            try
            {
                string path = url.Contains("://") ? new Uri("file:///" + url.Substring(url.IndexOf("://") + 3).TrimStart('/')).LocalPath : url; // file:////x as file:///x, as Unity reads it
                data = File.ReadAllBytes(path);
                received = expected = data.Length;
            }
            catch (Exception e) { err = e.Message; }
            done = true;
        }

        async Task Fetch(byte[] postData, Dictionary<string, string> hh)
        {
            try
            {
                using var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (hh != null)
                    foreach (var kv in hh)
                        if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value)) req.Content?.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                using var resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cts.Token);
                headers["STATUS"] = $"HTTP/{resp.Version} {(int)resp.StatusCode} {resp.ReasonPhrase}";
                foreach (var h in resp.Headers) headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                foreach (var h in resp.Content.Headers) headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                expected = resp.Content.Headers.ContentLength ?? -1;
                var ms = new MemoryStream();
                using (var s = await resp.Content.ReadAsStreamAsync(cts.Token))
                {
                    var buf = new byte[81920];
                    int n;
                    while ((n = await s.ReadAsync(buf, cts.Token)) > 0) { ms.Write(buf, 0, n); Interlocked.Add(ref received, n); }
                }
                data = ms.ToArray();
                if (!resp.IsSuccessStatusCode) err = $"{(int)resp.StatusCode} {resp.ReasonPhrase}";
            }
            catch (Exception e) { err = e is OperationCanceledException ? "Request aborted" : e.Message; }
            done = true;
        }
    }

    public class WWWForm
    {
        readonly List<(string name, byte[] value, string file, string type)> fields = new List<(string, byte[], string, string)>();
        readonly string boundary = Guid.NewGuid().ToString("N");
        bool multipart;

        public void AddField(string fieldName, string value) => fields.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, "text/plain; charset=\"utf-8\""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            multipart = true;
            fields.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        public Dictionary<string, string> headers => new Dictionary<string, string>
        {
            ["Content-Type"] = multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded"
        };

        public byte[] data
        {
            get
            {
                var ms = new MemoryStream();
                void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
                if (!multipart)
                {
                    for (int i = 0; i < fields.Count; i++)
                        W((i > 0 ? "&" : "") + Uri.EscapeDataString(fields[i].name) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(fields[i].value)));
                    return ms.ToArray();
                }
                foreach (var f in fields)
                {
                    W("--" + boundary + "\r\nContent-Type: " + f.type + "\r\nContent-disposition: form-data; name=\"" + f.name + "\"");
                    if (f.file != null) W("; filename=\"" + f.file + "\"");
                    W("\r\n\r\n");
                    ms.Write(f.value, 0, f.value.Length);
                    W("\r\n");
                }
                W("--" + boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }
}
