// Stand-in for the outside servers of the program: the clinic server (TCP, the protocol of
// NetWorkManager) and the version-config and payment-QR HTTP endpoints, on 127.0.0.1 only. No
// business rules: it answers each request with its reply id from an in-memory store and a JSON data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ClinicServerStub
{
    public static class Program
    {
        const string Usage = "usage: ClinicServer.exe --port N --http-port N --account NAME --password PW [--data FILE] [--config FILE] [--heartbeat-delay SECONDS]";

        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i]] = args[i + 1];
            }
            if (!options.ContainsKey("--port") || !options.ContainsKey("--account") || !options.ContainsKey("--password"))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            string dataFile = Get(options, "--data", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            var server = new ClinicServer(int.Parse(options["--port"]), options["--account"], options["--password"], File.ReadAllText(dataFile), Console.Out);
            if (options.TryGetValue("--heartbeat-delay", out var delay))
            {
                server.HeartbeatDelay = TimeSpan.FromSeconds(double.Parse(delay));
            }
            server.Start();
            HttpEndpoint http = null;
            if (options.TryGetValue("--http-port", out var httpPort))
            {
                http = new HttpEndpoint(int.Parse(httpPort), Get(options, "--config", "StreamingAssets/Configuration.scf"), Console.Out);
                http.Start();
            }
            Console.Out.WriteLine("listening on 127.0.0.1:" + server.Port + (http != null ? ", http on 127.0.0.1:" + httpPort : ""));

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            server.Stop();
            http?.Stop();
            return 0;
        }

        static string Get(Dictionary<string, string> options, string key, string fallback)
        {
            return options.TryGetValue(key, out var value) ? value : fallback;
        }
    }
}
