// Stand-in for the version-config web server: GET /<name> of the config file serves the
// encrypted config file given on the command line, as it is.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace ClinicServerStub
{
    public class HttpEndpoint
    {
        private readonly HttpListener mListener = new HttpListener();
        private readonly string mConfigFile;
        private readonly TextWriter mLog;

        public HttpEndpoint(int port, string configFile, TextWriter log)
        {
            mConfigFile = configFile;
            mLog = log;
            mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            mListener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            mListener.Close();
        }

        private void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                var response = context.Response;
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                lock (mLog)
                {
                    mLog.WriteLine("http " + context.Request.HttpMethod + " /" + path);
                }
                byte[] body = null;
                if (path == Path.GetFileName(mConfigFile) && File.Exists(mConfigFile))
                {
                    body = File.ReadAllBytes(mConfigFile);
                }
                if (body == null)
                {
                    response.StatusCode = 404;
                    body = new byte[0];
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }
    }
}
