/*
 * Builds typed JSON-RPC clients over HTTP and routes calls to them by method name.
 * JsonRpcService<T> sets up a Json.NET formatter with the type binder and the custom converters
 * and creates a proxy for interface T. Call then invokes a proxy method by reflection and unwraps
 * the awaited result. In test mode, MethodCallChecker first checks the arguments against T's
 * overloads of that name. RpcLogger receives the connection's trace events, keeps only verbose
 * ones, masks passwords and writes them to the RPC log.
 */
using Com.Torsatra.ServiceManager.General;
using StreamJsonRpc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public abstract class JsonRpcService<T> : IWebService where T : class
    {
        private readonly T service;
        private const string SERVICES_PATH = "smservices/jsonrpc";

        protected JsonRpcService(string url, string serviceName)
        {
            // The endpoint keeps the scheme, host and port of url and replaces its path with the
            // services path joined to serviceName, such as "manager".
            var rpcServiceUri = new UriBuilder(url)
            {
                Path = Path.Combine(SERVICES_PATH, serviceName)
            }.Uri;
            // TypeNameHandling.Objects adds a "$type" to each serialized object, and the binder
            // reduces it to the bare class name. Dates are read and written as UTC.
            var formatter = new JsonMessageFormatter
            {
                JsonSerializer =
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                    SerializationBinder  = new SerializationBinder(),
                    TypeNameHandling     = TypeNameHandling.Objects
                }
            };
            formatter.JsonSerializer.Converters.Add(new ByteArrayConverter());
            formatter.JsonSerializer.Converters.Add(new TGuidConverter());
            formatter.JsonSerializer.Converters.Add(new TDecimalConverter());
            formatter.JsonSerializer.Converters.Add(new TBigIntegerConverter());
            var messageHandler = new HttpClientMessageHandler(new HttpClient(),
                rpcServiceUri, formatter);
            var rpc = new JsonRpc(messageHandler);
            var rpcLogger = new RpcLogger(rpcServiceUri);
            rpc.TraceSource.Listeners.Add(rpcLogger);
            // All levels reach the listener, and RpcLogger's filter then drops everything except
            // verbose events.
            rpc.TraceSource.Switch.Level = SourceLevels.All;
            // Named arguments make the proxy send parameters as a JSON object keyed by parameter
            // name, rather than as a positional array.
            var proxyOptions = new JsonRpcProxyOptions
            {
                ServerRequiresNamedArguments = true
            };
            service = rpc.Attach<T>(proxyOptions);
            rpc.StartListening();
        }

        /// <summary>
        /// Looks up methodName on T, invokes it on the proxy with paramList in order and awaits the
        /// returned task. Its Result is read through dynamic, so the caller gets the boxed value of
        /// a Task&lt;TResult&gt;.
        /// </summary>
        public async Task<object> Call(string methodName, object[] paramList)
        {

            if (ClientSettingsConfig.Instance.IsTestMode)
                MethodCallChecker.CheckParameters(typeof(T), methodName, paramList);

            // A name with no public method on T throws MethodArgumentException, with the name as
            // the message. If T has several overloads of that name, reflection throws
            // AmbiguousMatchException instead.
            var method = typeof(T).GetMethod(methodName);

            if (method == null)
                throw new MethodArgumentException(methodName);

            Task methodTask = (Task) method.Invoke(service, paramList);
            
            await methodTask.ConfigureAwait(false);
            return ((dynamic) methodTask).Result;
        }
    }
    
    public class LogTraceFilter : TraceFilter
    {
        public override bool ShouldTrace(
            TraceEventCache cache,
            string source,
            TraceEventType eventType,
            int id,
            string formatOrMessage,
            object[] args,
            object data1,
            object[] data)
        {
            return eventType == TraceEventType.Verbose;
        }
    }
    
    public class MethodArgumentException : TorsatraException
    {
        public MethodArgumentException(string msg) : base(msg)
        {
        }
    }

    public static class MethodCallChecker
    {
        /// <summary>
        /// Collects every public overload named methodName and succeeds as soon as one accepts the
        /// runtime argument types. Otherwise it throws MethodArgumentException, whose message shows
        /// the call's signature and the candidates checked.
        /// </summary>
        public static void CheckParameters(Type serviceType, string methodName, object[] objects)
        {
            var methods = serviceType.GetMethods().Where(m => m.Name == methodName).ToList();
            // A null argument is recorded as a null type, which IsCorrectAlternative accepts for
            // any parameter.
            var objTypes = objects.Select(o => o?.GetType()).ToList();

            if (methods == null || !methods.Any())
                throw new MethodArgumentException(
                    $"Cannot find method: {CreateMethodSignature(methodName, objTypes)}");
            
            var wasMethodFound = false;
            var msg = $"Cannot resolve method {CreateMethodSignature(methodName, objTypes)}. \r\nCandidates are: \r\n";
            foreach (var methodInfo in methods)
            {
                msg            += GetMethodSignature(methodInfo);
                wasMethodFound =  IsCorrectAlternative(methodInfo, objTypes);
                if (wasMethodFound) break;
            }

            if (!wasMethodFound) throw new MethodArgumentException(msg);
        }

        private static string GetMethodSignature(MethodBase method)
        {
            var methodName = method.Name;
            var parameterTypes = method.GetParameters().Select(pi => pi.ParameterType);
            return CreateMethodSignature(methodName, parameterTypes);
        }

        private static string CreateMethodSignature(string methodName, IEnumerable<Type> objTypes)
        {
            var args = string.Join(", ", objTypes);
            return $"{methodName}({args})";
        }

        /// <summary>
        /// Requires the argument and parameter counts to be equal, then matches each argument by
        /// exact type or by subclass.
        /// </summary>
        private static bool IsCorrectAlternative(MethodInfo methodInfo, IList<Type> objTypes)
        {
            var parameters = methodInfo.GetParameters();
            var parameterCount = parameters.Length;
            if (objTypes.Count != parameterCount)
                return false;

            for (var i = 0; i < parameterCount; i++)
            {
                var parameterType = parameters[i].ParameterType;
                var objType = objTypes[i];

                if (objType == null || objType == parameterType || objType.IsSubclassOf(parameterType)) continue;

                if (!objType.IsValueType)
                    return false;
                    
                // A boxed int? arrives here as int, so an int argument is accepted for an int?
                // parameter. Any other value-type mismatch fails.
                if (parameterType != typeof(Nullable<>).MakeGenericType(objType))
                    return false;
            
            }

            return true;
        }
    }

    public class CasinoManagerService : JsonRpcService<ICasinoManagerService>
    {
        public CasinoManagerService(string url) : base(url, "manager")
        {
        }
    }

    public class DictionaryManagerService : JsonRpcService<IInfoService>
    {
        public DictionaryManagerService(string url) : base(url, "info")
        {
        }
    }

    public class ConnectionManagerService : JsonRpcService<IConnectionManagerService>
    {
        public ConnectionManagerService(string url) : base(url, "connection")
        {
        }
    }

    public class RpcLogger : TraceListener
    {
        private readonly string serviceUrl;

        public RpcLogger(Uri serviceUri)
        {
            serviceUrl = serviceUri.ToString();
            Filter = new LogTraceFilter();
        }

        public override void Write(string message)
        {
            Logger.Instance.GetLog(AppConstants.LogName_RPC).debug(message);
        }

        public override void WriteLine(string message)
        {
            Write(message + "\r\n");
        }

        public override void TraceEvent(
            TraceEventCache eventCache,
            string source,
            TraceEventType eventType,
            int id,
            string format,
            params object[] args)
        {
            // The filter is checked here because this override formats the message itself instead
            // of calling the base TraceEvent.
            if (!Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
                return;
            var formatted = string.Format(
                CultureInfo.InvariantCulture,
                format,
                HidePassword(args));

            // Escaped "\n" sequences in the text become real line breaks, and the service URL
            // heads each entry.
            WriteLine(serviceUrl + "\r\n" + formatted.Replace("\\n", "\r\n"));
        }

        private static object[] HidePassword(object[] args)
        {
            // Masking applies only when there is a single JObject argument with at least one
            // "password" property at any depth. Every other argument list is returned unchanged.
            if (args.Length != 1 || !(args[0] is Newtonsoft.Json.Linq.JObject jsonObj) ||
                !jsonObj.SelectTokens("$..password").Any()) return args;
            
            // The clone is masked, so the object passed in by the tracer keeps its original
            // values.
            Newtonsoft.Json.Linq.JToken cloneObj = jsonObj.DeepClone();
            foreach (var password in cloneObj.SelectTokens("$..password"))
            {
                password.Replace(new Newtonsoft.Json.Linq.JValue("*****"));
            }

            return new object[] {cloneObj};
        }
    }
}
