// Stand-in for the version-config web server: GET /<name> of the config file serves the
// encrypted config file given on the command line, as it is. Also the payment service's QR
// endpoint: POST /pay?amount=&externalRefNumber=&... answers the QR payload of the order, as the
// recharge view reads it ({code, message, data{bizResponseCode, qrCode, externalRefNumber}});
// nothing is ever paid here.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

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
                else if (path == "pay" && context.Request.HttpMethod == "POST")
                {
                    body = Encoding.UTF8.GetBytes(PayQrCode(context.Request.QueryString, context.Request.Url).ToString());
                    response.ContentType = "application/json";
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

        /// <summary>The QR payload of an order: an address on this stand-in naming the order and the amount.</summary>
        private static JObject PayQrCode(NameValueCollection query, Uri url)
        {
            string order = query["externalRefNumber"];
            if (string.IsNullOrEmpty(order) || !double.TryParse(query["amount"], NumberStyles.Float, CultureInfo.InvariantCulture, out double amount) || amount <= 0)
            {
                return new JObject { ["code"] = 400, ["message"] = "缺少订单号或金额" };
            }
            string qrCode = url.GetLeftPart(UriPartial.Authority) + "/pay/qr?externalRefNumber=" + Uri.EscapeDataString(order) + "&amount=" + amount.ToString(CultureInfo.InvariantCulture);
            return new JObject
            {
                ["code"] = 200,
                ["message"] = "success",
                ["data"] = new JObject { ["bizResponseCode"] = "0000", ["qrCode"] = qrCode, ["externalRefNumber"] = order },
            };
        }
    }
}
