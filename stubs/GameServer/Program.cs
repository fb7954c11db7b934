// Stand-in for the gaming platform's server: the console program that the README starts.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// Serves on 127.0.0.1 at the port given as the first argument, with the data file beside
        /// the program (or the one given as the second argument), until stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: GameServer.exe <port> [data.json]");
                return 1;
            }
            var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            using (var host = new RpcHost(port, dataFile) { Log = Console.Out })
            {
                host.Start();
                Console.WriteLine($"GameServer listening on http://127.0.0.1:{port}/smservices/jsonrpc/");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
