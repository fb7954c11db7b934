/*
 * Stands for one logged-in server connection: its url, the caller that sends requests, and the
 * admin login that gives the session id. CallAsync checks the session, turns business-object
 * arguments into transport objects, sends the call, and rebuilds each returned transport object as
 * the first requested business type whose constructor accepts it. Logic errors in the answer
 * replace the normal result. After IsLoggedOut is set, SessionCheck makes every further call
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// A server the administrator is logged in to: its services, the session and the admin's
    /// rights. Calls send business objects as their transport objects and build business objects
    /// of the given types from the answer.
    /// </summary>
    public class Server : ServerConnect, IServer
    {
        /// <summary>
        /// Includes non-public constructors, so CreateObject can also use protected, internal and
        /// private constructors of the result types.
        /// </summary>
        private const BindingFlags CONSTRUCTORS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public Server(string url, MethodCaller caller, BLAdminLogin admin)
        {
            Url = url;
            Caller = caller;
            Admin = admin;
        }

        /// <summary>
        /// The server is named by its url, so ToString and error messages show the url.
        /// </summary>
        public string ServerName => Url;

        public override string Url { get; }

        public override string SessionGUID => Admin.SessionId;

        public override BLAdminLogin Admin { get; }

        public MethodCaller Caller { get; }

        /// <summary>
        /// Set to true only from inside this assembly; after that, SessionCheck throws.
        /// </summary>
        public bool IsLoggedOut { get; internal set; }

        public override void SessionCheck()
        {
            if (IsLoggedOut)
                throw new TorsatraException("The session on " + ServerName + " has ended.");
        }

        public BLGUID GetGUID(TGuid guid)
        {
            // A null transport GUID gives null instead of an empty business GUID.
            return guid == null ? null : new BLGUID(guid, this);
        }

        public async Task<AsyncCallEventArgs> CallAsync(MethodId methodId, object[] args, params Type[] resultTypes)
        {
            // Fails before anything is sent if the session has ended.
            SessionCheck();
            // A null argument array is sent as an empty one.
            object[] arguments = (args ?? new object[0]).Select(ToTransport).ToArray();
            // ConfigureAwait(true) resumes on the captured context, so the rest of this method
            // runs where the call began.
            TReturnObjects result = await Caller.Call(methodId, SessionGUID, arguments).ConfigureAwait(true);
            // An answer with no objects becomes an empty list instead of failing.
            List<object> objects = (result.objects ?? new TBaseTransportObject[0])
                .Select(transport => CreateObject(transport, this, resultTypes)).ToList();
            List<BLLogicError> logicErrors = objects.OfType<BLLogicError>().ToList();
            // If any logic error came back, only the errors are returned and all other objects are
            // dropped.
            if (logicErrors.Count > 0)
                return new AsyncCallEventArgs(logicErrors);
            return new AsyncCallEventArgs(objects, objects, objects.Count, null);
        }

        public override string ToString()
        {
            return ServerName;
        }

        /// <summary>
        /// A business object goes to the server as its transport object.
        /// </summary>
        private static object ToTransport(object argument)
        {
            // The non-generic ITransportable is tried first and wins over the generic interface.
            if (argument is ITransportable own)
                return own.GetTransport();
            // Otherwise the first ITransportable<> interface found is used; if a type has several,
            // GetInterfaces gives no set order, so which one is used is not fixed.
            Type transportable = argument?.GetType().GetInterfaces()
                .FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ITransportable<>));
            // A null argument, or one with neither interface, is sent unchanged.
            return transportable == null ? argument : transportable.GetMethod("CreateTransport").Invoke(argument, null);
        }

        /// <summary>
        /// Builds the first of the types whose constructor takes this transport object (with or
        /// without the server); a transport object that no type takes is returned as it is.
        /// </summary>
        public static object CreateObject(object transport, IServer server, IReadOnlyList<Type> types)
        {
            // With no transport object or no type list, the input is returned as it is.
            if (transport == null || types == null)
                return transport;
            // Types are tried in list order and null entries are skipped, so the first type with a
            // matching constructor wins.
            foreach (Type type in types.Where(t => t != null))
            {
                // GetConstructors returns constructors in no set order, so a type with several
                // matching constructors may use any of them.
                foreach (ConstructorInfo constructor in type.GetConstructors(CONSTRUCTORS))
                {
                    ParameterInfo[] parameters = constructor.GetParameters();
                    // The second parameter must be exactly IServer; a parameter declared as Server
                    // or another type does not match.
                    if (parameters.Length == 2 && parameters[0].ParameterType.IsInstanceOfType(transport)
                        && parameters[1].ParameterType == typeof(IServer))
                        return constructor.Invoke(new[] { transport, server });
                    if (parameters.Length == 2 && parameters[1].ParameterType.IsInstanceOfType(transport)
                        && parameters[0].ParameterType == typeof(IServer))
                        return constructor.Invoke(new[] { server, transport });
                    // A single object parameter is left out so that it does not take every
                    // transport object. Example: for a transport TFoo and types BLBar, BLFoo,
                    // where only BLFoo has a (TFoo, IServer) constructor, the result is new
                    // BLFoo(transport, server).
                    if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(transport)
                        && parameters[0].ParameterType != typeof(object))
                        return constructor.Invoke(new[] { transport });
                }
            }
            return transport;
        }
    }
}
