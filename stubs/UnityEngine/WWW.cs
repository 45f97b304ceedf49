// Stand-in for the Unity engine (part: WWW): a plain engine that lets the game's code run; not Unity.
// The request runs on a background thread with HttpWebRequest (which honours the http_proxy setting). A coroutine
// that yields it resumes on the next frame with the answer: the frame waits for the request (at most its
// 30-second timeout), so simulated game time does not run ahead of the network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        readonly ManualResetEvent finished = new ManualResetEvent(false);
        volatile bool done;
        byte[] body;
        string failure;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            new Thread(() => Run(postData, headers)) { IsBackground = true }.Start();
        }

        const int Timeout = 30000;

        public string url { get; }
        public override bool keepWaiting => !finished.WaitOne(Timeout);
        public byte[] bytes => done ? body ?? new byte[0] : new byte[0];
        public string text => done && body != null ? Encoding.UTF8.GetString(body) : "";
        public string error => done ? failure : null;

        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");

        void Run(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = Timeout;
                req.Method = postData == null ? "GET" : "POST";
                if (headers != null)
                    foreach (var h in headers)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = h.Value;
                        else req.Headers[h.Key] = h.Value;
                    }
                if (postData != null)
                {
                    if (req.ContentType == null) req.ContentType = "application/x-www-form-urlencoded";
                    req.ContentLength = postData.Length;
                    using (var s = req.GetRequestStream()) s.Write(postData, 0, postData.Length);
                }
                using (var resp = (HttpWebResponse)req.GetResponse())
                    body = ReadAll(resp);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse resp)
            {
                body = ReadAll(resp);
                failure = (int)resp.StatusCode + " " + resp.StatusDescription;
                resp.Dispose();
            }
            catch (Exception ex) { failure = ex.Message; }
            done = true;
            finished.Set();
        }

        static byte[] ReadAll(HttpWebResponse resp)
        {
            using (var s = resp.GetResponseStream())
            using (var ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

    }
}
