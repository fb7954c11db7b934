// Stand-in for the gaming platform's server: JSON-RPC over HTTP at smservices/jsonrpc/<service>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StreamJsonRpc;
using StreamJsonRpc.Protocol;

namespace GameServer
{
    /// <summary>
    /// Listens on 127.0.0.1 at the given port and answers each POSTed JSON-RPC request from the
    /// Platform, reading and writing messages as the client does: "$type" names of the
    /// TransportLayer's binder, its converters, UTC dates.
    /// </summary>
    public sealed class RpcHost : IDisposable
    {
        private static readonly Dictionary<string, Type> Services = new Dictionary<string, Type>
        {
            { "manager", typeof(ICasinoManagerService) },
            { "info", typeof(IInfoService) },
            { "connection", typeof(IConnectionManagerService) }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private readonly Platform platform;

        public RpcHost(int port, string dataFile)
        {
            platform = new Platform(ServerData.Load(dataFile));
            listener.Prefixes.Add($"http://127.0.0.1:{port}/smservices/jsonrpc/");
        }

        /// <summary>Where each call is written, when set.</summary>
        public TextWriter Log { get; set; }

        public void Start()
        {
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
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            using (var response = context.Response)
            {
                // One request per connection: Mono's listener may drop a reused one.
                response.KeepAlive = false;
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var service = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
                string answer;
                lock (sync)
                    answer = Call(service, body);
                if (answer == null)
                {
                    response.StatusCode = (int)HttpStatusCode.Accepted;
                    return;
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The JSON text of the answer to one request, or null for a notification.</summary>
        private string Call(string service, string body)
        {
            var formatter = CreateFormatter();
            var request = (JsonRpcRequest)formatter.Deserialize(JToken.Parse(body));
            JsonRpcMessage answer;
            var method = Services.TryGetValue(service, out var type) ? type.GetMethod(request.Method) : null;
            if (method == null)
            {
                answer = Error(request, JsonRpcErrorCode.MethodNotFound, "No method " + service + "/" + request.Method, null);
            }
            else
            {
                var parameters = method.GetParameters();
                var args = new object[parameters.Length];
                for (var i = 0; i < parameters.Length; i++)
                    request.TryGetArgumentByNameOrIndex(parameters[i].Name, i, parameters[i].ParameterType, out args[i]);
                try
                {
                    var result = platform.Invoke(method, args);
                    answer = new JsonRpcResult { RequestId = request.RequestId, Result = result };
                    Log?.WriteLine($"{service}/{request.Method}: ok");
                }
                catch (Exception e)
                {
                    var code = (e as RefusedException)?.Code;
                    answer = Error(request, JsonRpcErrorCode.InvocationError, e.Message, code);
                    Log?.WriteLine($"{service}/{request.Method}: refused, {code ?? e.ToString()}");
                }
            }
            return request.IsResponseExpected ? formatter.Serialize(answer).ToString(Formatting.None) : null;
        }

        private static JsonRpcError Error(JsonRpcRequest request, JsonRpcErrorCode code, string message, string data)
        {
            return new JsonRpcError
            {
                RequestId = request.RequestId,
                Error = new JsonRpcError.ErrorDetail { Code = code, Message = message, Data = data }
            };
        }

        private static JsonMessageFormatter CreateFormatter()
        {
            var formatter = new JsonMessageFormatter
            {
                JsonSerializer =
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                    SerializationBinder = new SerializationBinder(),
                    TypeNameHandling = TypeNameHandling.Objects
                }
            };
            formatter.JsonSerializer.Converters.Add(new ByteArrayConverter());
            formatter.JsonSerializer.Converters.Add(new TGuidConverter());
            formatter.JsonSerializer.Converters.Add(new TDecimalConverter());
            formatter.JsonSerializer.Converters.Add(new TBigIntegerConverter());
            return formatter;
        }
    }
}
