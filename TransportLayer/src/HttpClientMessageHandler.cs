using System;
using System.Buffers;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Threading;
using Nerdbank.Streams;
using StreamJsonRpc;
using StreamJsonRpc.Protocol;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// JSON-RPC over HTTP: each message written is sent as one POST to the service URL, and the
    /// body of the HTTP response is read back as the reply to it.
    /// </summary>
    public class HttpClientMessageHandler : IJsonRpcMessageHandler
    {
        /// <summary>
        /// Code of the error reply made up when the HTTP exchange itself fails, from the range
        /// that JSON-RPC leaves to the implementation.
        /// </summary>
        public const JsonRpcErrorCode HttpErrorCode = (JsonRpcErrorCode) (-32000);

        private readonly HttpClient httpClient;
        private readonly Uri serviceUri;
        private readonly IJsonRpcMessageTextFormatter formatter;
        private readonly AsyncQueue<JsonRpcMessage> replies = new AsyncQueue<JsonRpcMessage>();

        public HttpClientMessageHandler(HttpClient httpClient, Uri serviceUri, IJsonRpcMessageTextFormatter formatter)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            this.serviceUri = serviceUri ?? throw new ArgumentNullException(nameof(serviceUri));
            this.formatter = formatter ?? throw new ArgumentNullException(nameof(formatter));
        }

        public bool CanRead => true;

        public bool CanWrite => true;

        public IJsonRpcMessageFormatter Formatter => formatter;

        public async ValueTask<JsonRpcMessage> ReadAsync(CancellationToken cancellationToken)
        {
            return await replies.DequeueAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns once the message is serialized and its POST started, so that several calls can
        /// be under way at once; the reply is queued for ReadAsync when it arrives.
        /// </summary>
        public ValueTask WriteAsync(JsonRpcMessage jsonRpcMessage, CancellationToken cancellationToken)
        {
            var buffer = new Sequence<byte>();
            formatter.Serialize(buffer, jsonRpcMessage);
            var body = buffer.AsReadOnlySequence.ToArray();
            var request = jsonRpcMessage as JsonRpcRequest;
            var requestId = request != null && request.IsResponseExpected ? request.RequestId : default(RequestId?);
            _ = PostAsync(body, requestId);
            return default;
        }

        private async Task PostAsync(byte[] body, RequestId? requestId)
        {
            JsonRpcMessage reply;
            try
            {
                var content = new ByteArrayContent(body);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json") {CharSet = formatter.Encoding.WebName};
                using (var response = await httpClient.PostAsync(serviceUri, content).ConfigureAwait(false))
                {
                    var responseBody = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    // A notification expects no reply, whatever the server answers.
                    if (requestId == null)
                        return;
                    // The server may answer an error status with a JSON-RPC error body; that body
                    // is the reply then.
                    // The formatter reads through buffers of its own, so replies that arrive
                    // together are read one at a time.
                    try
                    {
                        lock (formatter)
                            reply = formatter.Deserialize(new ReadOnlySequence<byte>(responseBody), formatter.Encoding);
                    }
                    catch (Exception) when (!response.IsSuccessStatusCode || responseBody.Length == 0)
                    {
                        throw new HttpRequestException(
                            $"No reply from {serviceUri}: {(int) response.StatusCode} {response.ReasonPhrase}");
                    }
                }
            }
            catch (Exception e)
            {
                if (requestId == null)
                    return;
                // The failed exchange becomes an error reply to its own request, so that this call
                // fails and the connection stays usable for the next ones.
                reply = new JsonRpcError
                {
                    RequestId = requestId.Value,
                    Error = new JsonRpcError.ErrorDetail
                    {
                        Code = HttpErrorCode,
                        Message = $"Call to {serviceUri} failed: {e.Message}"
                    }
                };
            }
            replies.Enqueue(reply);
        }
    }
}
