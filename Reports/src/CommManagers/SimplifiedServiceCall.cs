using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Calls a method of a logged-in server, building business objects of the given types from its
    /// answer. The objects of a call that names its types count as changed: the open reports that
    /// show those types reload (ObjectsChanged).
    /// </summary>
    public static class SimplifiedServiceCall
    {
        /// <summary>
        /// Raised on the caller's thread after a call that named its types has succeeded.
        /// </summary>
        public static event EventHandler<ObjectsChangedEventArgs> ObjectsChanged;

        /// <summary>
        /// Raised when a call fails, so that the shell can show the error.
        /// </summary>
        public static event EventHandler<AsyncCallEventArgs> CallFailed;

        public static void AsyncCall(MethodId methodId, IServer server, params object[] parameters)
        {
            Start(methodId, server, parameters, null, null);
        }

        public static void AsyncCall(MethodId methodId, IServer server, EventHandler<AsyncCallEventArgs> completed)
        {
            Start(methodId, server, null, null, completed);
        }

        public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, Type type)
        {
            Start(methodId, server, parameters, new[] { type }, null);
        }

        public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, IReadOnlyList<Type> types)
        {
            Start(methodId, server, parameters, types, null);
        }

        public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, EventHandler<AsyncCallEventArgs> completed)
        {
            Start(methodId, server, parameters, null, completed);
        }

        public static void AsyncCall(MethodId methodId, IServer server, Type type, EventHandler<AsyncCallEventArgs> completed)
        {
            Start(methodId, server, null, new[] { type }, completed);
        }

        public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, Type type, EventHandler<AsyncCallEventArgs> completed)
        {
            Start(methodId, server, parameters, new[] { type }, completed);
        }

        public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, IReadOnlyList<Type> types, EventHandler<AsyncCallEventArgs> completed)
        {
            Start(methodId, server, parameters, types, completed);
        }

        /// <summary>
        /// A call that names no type: each transport of the answer becomes the business object
        /// whose server constructor takes its type, as with a CasinoServiceMethodCall.
        /// </summary>
        public static async Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, params object[] parameters)
        {
            AsyncCallEventArgs args = await AsyncCallTask(methodId, server, parameters, (IReadOnlyList<Type>)null);
            if (!args.IsLoaded)
                return args;
            return CasinoServiceMethodCall.WithBusinessObjects(args, server);
        }

        public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, Type type)
        {
            return AsyncCallTask(methodId, server, null, type);
        }

        public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, object[] parameters, Type type)
        {
            return AsyncCallTask(methodId, server, parameters, new[] { type });
        }

        /// <summary>
        /// Runs the call; a failure is reported and comes back as arguments with IsLoaded false.
        /// </summary>
        public static async Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, object[] parameters, IReadOnlyList<Type> types)
        {
            AsyncCallEventArgs args = await CallAsync(methodId, server, parameters, types);
            if (args.IsLoaded && types != null && types.Count > 0)
                ObjectsChanged?.Invoke(null, new ObjectsChangedEventArgs(server, types, args.ChangedObjects));
            return args;
        }

        public static void StartAsync(CasinoServiceMethodCall call, EventHandler<AsyncCallEventArgs> completed)
        {
            call.Completed += completed;
            call.StartAsync();
        }

        /// <summary>
        /// The call alone, without telling the open reports; a failure comes back in the arguments.
        /// </summary>
        public static async Task<AsyncCallEventArgs> CallAsync(MethodId methodId, IServer server, object[] parameters, IReadOnlyList<Type> types)
        {
            AsyncCallEventArgs args;
            try
            {
                args = await server.CallAsync(methodId, parameters ?? new object[0], (types ?? new Type[0]).ToArray());
            }
            catch (Exception e)
            {
                Logger.Instance.GetLog("CommManagers").error("Call " + methodId + " failed", e);
                args = new AsyncCallEventArgs(e);
            }
            if (!args.IsLoaded)
                CallFailed?.Invoke(server, args);
            return args;
        }

        private static async void Start(MethodId methodId, IServer server, object[] parameters, IReadOnlyList<Type> types,
            EventHandler<AsyncCallEventArgs> completed)
        {
            AsyncCallEventArgs args = await AsyncCallTask(methodId, server, parameters, types);
            // A handler of a call that names no type reads the business objects of the answer.
            if (args.IsLoaded && (types == null || types.Count == 0))
                args = CasinoServiceMethodCall.WithBusinessObjects(args, server);
            completed?.Invoke(null, args);
        }
    }
}
