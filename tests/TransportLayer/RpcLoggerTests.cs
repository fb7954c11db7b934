/*
 * Checks that RpcLogger writes a verbose JSON-RPC trace to the RPC log with the service URL and
 * the login name but with the password masked. It also checks that the message object keeps its
 * real password and that the Information event is not written.
 */
using System;
using System.Diagnostics;
using System.IO;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    public class RpcLoggerTests
    {
        [Fact]
        public void TraceEvent_MasksPasswordsInTheLoggedCopyOnly()
        {
            var log = Logger.Instance.GetLog(AppConstants.LogName_RPC).FilePath;
            // Only text appended after this offset is read, so lines left by earlier runs in the
            // same file do not affect the asserts.
            var before = File.Exists(log) ? new FileInfo(log).Length : 0;
            var logger = new RpcLogger(new Uri("http://127.0.0.1:1/smservices/jsonrpc/connection"));
            var message = JObject.Parse("{\"method\":\"login\",\"params\":{\"loginName\":\"admin\",\"password\":\"secret-1\"}}");

            logger.TraceEvent(null, "rpc", TraceEventType.Verbose, 1, "Sending {0}", message);
            logger.TraceEvent(null, "rpc", TraceEventType.Information, 2, "Info {0}", "not-logged");

            string written;
            // FileShare.ReadWrite lets the read open the file even while it is still open for
            // writing.
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(before, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            Assert.Contains("smservices/jsonrpc/connection", written);
            Assert.Contains("*****", written);
            Assert.Contains("admin", written);
            Assert.DoesNotContain("secret-1", written);
            Assert.DoesNotContain("not-logged", written);
            // Masking affects only the logged text; the caller's JObject still holds the real
            // password.
            Assert.Equal("secret-1", (string) message["params"]["password"]);
        }
    }
}
