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
    /// Starts the GameServer stand-in in-process on a free 127.0.0.1 port, with its data.json, once
    /// for the whole test run (every test class shares the one ServerUrl setting), and points the
    /// client's ServerUrl setting at it (in memory, the file is left as it is).
    /// </summary>
    public sealed class GameServerFixture
    {
        /// <summary>An admin account of data.json.</summary>
        public const string AdminLogin = "admin";
        public const string AdminPassword = "admin";

        private static readonly Lazy<string> url = new Lazy<string>(Start);

        public GameServerFixture()
        {
            ClientSettingsConfig.Instance.ServerUrl = url.Value;
        }

        public string Url => url.Value;

        private static string Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            new global::GameServer.RpcHost(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start();
            return "http://127.0.0.1:" + port + "/";
        }
    }
}
