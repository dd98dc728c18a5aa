// Stand-in for the RENVITRO web service process: runs WebserviceServer alone on 127.0.0.1 until stopped (Ctrl+C).
using System;
using System.IO;
using System.Threading;
using Serilog;

namespace EvteLix.WebserviceStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = 8085;
            var stateFolder = Path.Combine(Environment.CurrentDirectory, "webservice-state");
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[i + 1]);
                        break;
                    case "--state":
                        stateFolder = Path.GetFullPath(args[i + 1]);
                        break;
                    default:
                        Console.Error.WriteLine("usage: Webservice.exe [--port PORT] [--state FOLDER]");
                        return 2;
                }
            }

            Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
            var server = WebserviceServer.Start(port, stateFolder);
            Console.WriteLine(server.Url);

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };
            stopped.WaitOne();
            server.Stop();
            Log.CloseAndFlush();
            return 0;
        }
    }
}
