/*
 * Serves a fake JSON-RPC endpoint on a free loopback port and checks what MethodCaller and
 * ConnectionManagerService send and how they read replies. Each test sets answer before making its
 * call. Serve runs on a background task: it parses each request body as JSON, passes the path and
 * request to answer, and writes back the status and body it returns. Dispose closes the listener,
 * and that ends the Serve loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json.Linq;
using StreamJsonRpc;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    /// <summary>
    /// Calls a MethodId through MethodCaller and the JSON-RPC services against an HTTP endpoint
    /// that the test serves on 127.0.0.1.
    /// </summary>
    public class JsonRpcServiceTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string url;
        /// <summary>
        /// Must be set before the first request arrives, because Serve calls it for every request.
        /// </summary>
        private Func<string, JObject, Tuple<int, string>> answer;

        public JsonRpcServiceTests()
        {
            // Binding port 0 lets the OS choose a free port; the port is read and released so
            // HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/";
            // Only requests under smservices/jsonrpc/ are answered, so the services must build
            // their URLs from this base.
            listener.Prefixes.Add(url + "smservices/jsonrpc/");
            listener.Start();
            Task.Run(Serve);
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContextAsync throws once Dispose has closed the listener, and returning
                    // here is how the loop stops.
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var reply = answer(context.Request.Url.AbsolutePath, JObject.Parse(body));
                context.Response.StatusCode = reply.Item1;
                var bytes = Encoding.UTF8.GetBytes(reply.Item2);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Result(JObject request, string result)
        {
            // Echoes the request's id so the client can pair the reply with its call; result is
            // inserted as raw JSON text.
            return "{\"jsonrpc\":\"2.0\",\"id\":" + request["id"] + ",\"result\":" + result + "}";
        }

        [Fact]
        public async Task Call_SendsNamedArgumentsToTheServiceAndReadsTheReply()
        {
            JObject sent = null;
            string path = null;
            answer = (p, request) =>
            {
                path = p;
                sent = request;
                return Tuple.Create(200, Result(request,
                    "{\"$type\":\"TReturnObjects\",\"objects\":[" +
                    "{\"$type\":\"TActiveQuery\",\"initiatorGuid\":\"adm-1\",\"startDate\":\"2024-01-02T03:04:05Z\"}," +
                    "{\"$type\":\"TMoney\",\"value\":\"12.50\",\"wallet\":\"w-1\"}]}"));
            };
            var file = new TSessionStoredFileData {guid = new TGuid {value = "f-1"}, data = new byte[] {1, 2, 255}};

            // PUT_IN_SESSION_FILE_STORAGE must reach the manager service as
            // putInSessionFileStorage, with arguments sent as an object named after the parameters
            // rather than as an array.
            var result = await new MethodCaller(url).Call(MethodIdCM.PUT_IN_SESSION_FILE_STORAGE, "session-1", file);

            Assert.Equal("/smservices/jsonrpc/manager", path);
            Assert.Equal("putInSessionFileStorage", (string) sent["method"]);
            Assert.Equal("session-1", (string) sent["params"]["sessionId"]);
            Assert.Equal("TSessionStoredFileData", (string) sent["params"]["data"]["$type"]);
            Assert.Equal("f-1", (string) sent["params"]["data"]["guid"]);
            // The three bytes arrive as one JSON string, not as an array of numbers.
            Assert.Equal("AQL/", (string) sent["params"]["data"]["data"]);
            var query = Assert.IsType<TActiveQuery>(result.objects[0]);
            Assert.Equal("adm-1", query.initiatorGuid.value);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc), query.startDate);
            // The Z suffix in the reply must give a UTC DateTime, not a local one.
            Assert.Equal(DateTimeKind.Utc, query.startDate.Value.Kind);
            var money = Assert.IsType<TMoney>(result.objects[1]);
            Assert.Equal("12.50", money.value.value);
            Assert.Equal("w-1", money.wallet.value);
        }

        [Fact]
        public async Task FailedExchange_FailsThatCallOnly()
        {
            var calls = 0;
            // The first request gets HTTP 500 with an empty body; every later request gets a valid
            // result.
            answer = (p, request) => ++calls == 1
                ? Tuple.Create(500, "")
                : Tuple.Create(200, Result(request, "{\"$type\":\"TFeaturesConfig\"}"));
            var service = new ConnectionManagerService(url);

            var error = await Assert.ThrowsAsync<RemoteInvocationException>(
                () => service.Call("getFeatures", new object[] {"session-1"}));
            // The status code appears in the error. The next call on the same service then
            // succeeds, so one failed exchange leaves the service usable.
            Assert.Contains("500", error.Message);
            Assert.IsType<TFeaturesConfig>(await service.Call("getFeatures", new object[] {"session-1"}));
        }
    }
}
