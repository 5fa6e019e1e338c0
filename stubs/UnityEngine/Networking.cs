// Part of the engine stand-in: UnityEngine.Networking.UnityWebRequest doing real reads on a
// background thread. file:// URLs and plain paths read the file; http(s):// does a real request
// (GET, or the method given to the constructor, with an empty body). The async operation completes
// at the start of the next frame after the work ends. A missing file or failed connection is a
// ConnectionError, an HTTP status of 400 or more a ProtocolError.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] m_Data;

        internal DownloadHandler() { }

        public byte[] data => m_Data;

        public string text => m_Data == null ? "" : ImageCodec.DecodeText(m_Data);
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public DownloadHandlerBuffer() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation() { }
    }

    public class UnityWebRequest
    {
        public enum Result
        {
            InProgress = 0,
            Success = 1,
            ConnectionError = 2,
            ProtocolError = 3,
        }

        readonly string m_Method;
        volatile Result m_Result = Result.InProgress;
        string m_Error;
        UnityWebRequestAsyncOperation m_Operation;

        /// <summary>
        /// This stub has no upload handler, request headers or timeout, unlike Unity's class, so a
        /// POST or PUT always sends an empty body and a request waits as long as HttpWebRequest
        /// lets it.
        /// </summary>
        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            m_Method = string.IsNullOrEmpty(method) ? "GET" : method.ToUpperInvariant();
        }

        public static UnityWebRequest Get(string uri) =>
            new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };

        public string url { get; set; }

        public DownloadHandler downloadHandler { get; set; }

        public Result result => m_Result;

        public string error => m_Result == Result.Success || m_Result == Result.InProgress ? null : m_Error;

        public bool isNetworkError => m_Result == Result.ConnectionError;

        public bool isHttpError => m_Result == Result.ProtocolError;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its field cannot be altered");
            var op = m_Operation = new UnityWebRequestAsyncOperation();
            Engine.Track(op);
            string target = url ?? "";
            var handler = downloadHandler;
            var thread = new Thread(() =>
            {
                try { Work(target, handler); }
                catch (Exception e) { Done(Result.ConnectionError, "Unknown Error: " + e.Message, null, handler); }
                op.Finish();
            }) { IsBackground = true, Name = "UnityWebRequest" };
            thread.Start();
            return op;
        }

        void Done(Result result, string error, byte[] body, DownloadHandler handler)
        {
            if (handler != null) handler.m_Data = body ?? new byte[0];
            m_Error = error;
            m_Result = result;
        }

        void Work(string target, DownloadHandler handler)
        {
            int scheme = target.IndexOf("://", StringComparison.Ordinal);
            string kind = scheme > 1 ? target.Substring(0, scheme).ToLowerInvariant() : "";
            if (kind == "" || kind == "file")
            {
                string path = kind == "" ? target : FilePathOf(target.Substring(scheme + 3));
                if (!File.Exists(path))
                {
                    Done(Result.ConnectionError, "Cannot connect to destination host", null, handler);
                    return;
                }
                Done(Result.Success, null, File.ReadAllBytes(path), handler);
                return;
            }
            if (kind != "http" && kind != "https")
            {
                Done(Result.ConnectionError, "Unsupported Protocol", null, handler);
                return;
            }

            var req = (HttpWebRequest)WebRequest.Create(target);
            req.Method = m_Method;
            if (req.RequestUri.IsLoopback) req.Proxy = null;
            if (m_Method != "GET" && m_Method != "HEAD") req.ContentLength = 0;
            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException we) when (we.Response is HttpWebResponse hr)
            {
                resp = hr;
            }
            catch (WebException we)
            {
                string msg = we.Status == WebExceptionStatus.NameResolutionFailure ? "Cannot resolve destination host"
                           : we.Status == WebExceptionStatus.Timeout ? "Request timeout"
                           : "Cannot connect to destination host";
                Done(Result.ConnectionError, msg, null, handler);
                return;
            }
            using (resp)
            {
                byte[] body;
                using (var s = resp.GetResponseStream())
                using (var ms = new MemoryStream())
                {
                    s?.CopyTo(ms);
                    body = ms.ToArray();
                }
                int code = (int)resp.StatusCode;
                if (code >= 400) Done(Result.ProtocolError, "HTTP/1.1 " + code + " " + resp.StatusDescription, body, handler);
                else Done(Result.Success, null, body, handler);
            }
        }

        // "file://" has been taken off: "/C:/x", "C:/x", "//srv/x" and "///home/x" all work.
        static string FilePathOf(string rest)
        {
            rest = Uri.UnescapeDataString(rest);
            string trimmed = rest.TrimStart('/');
            if (trimmed.Length >= 2 && trimmed[1] == ':' && char.IsLetter(trimmed[0])) return trimmed;
            return "/" + trimmed;
        }
    }
}
