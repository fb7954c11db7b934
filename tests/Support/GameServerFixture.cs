using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Com.Torsatra.ServiceManager.Config.Settings;
using Xunit;

// Tests that log in share process-wide state (ServerManager's servers, FeatureManager, the one
// ServerUrl setting), so the run goes one test class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.Torsatra.ServiceManager.Tests.Support
{
    /// <summary>
    /// Starts the GameServer stand-in in-process on a free 127.0.0.1 port, with a fresh copy of its
    /// data.json, for each test class (what one class's actions send does not reach another's
    /// rows), and points the client's one ServerUrl setting at it (in memory, the file is left as
    /// it is); the classes run one at a time.
    /// </summary>
    public sealed class GameServerFixture : IDisposable
    {
        /// <summary>An admin account of data.json.</summary>
        public const string AdminLogin = "admin";
        public const string AdminPassword = "admin";

        private readonly global::GameServer.RpcHost host;

        public GameServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            host = new global::GameServer.RpcHost(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            host.Start();
            Url = "http://127.0.0.1:" + port + "/";
            ClientSettingsConfig.Instance.ServerUrl = Url;
        }

        public string Url { get; }

        /// <summary>The stand-in itself, whose log a test reads to see what calls it took.</summary>
        public global::GameServer.RpcHost Host => host;

        public void Dispose()
        {
            host.Dispose();
            // The windows that the class's tests closed are finalized now: Mono's window buffers
            // left for the test domain's unloading fail to finalize and stop the run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
