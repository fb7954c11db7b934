using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// One call of a server method kept as an object, so that its completion can be told apart
    /// from other calls by the sender.
    /// </summary>
    public class CasinoServiceMethodCall : BaseMethodCall
    {
        private readonly MethodId methodId;
        private readonly object[] parameters;
        private readonly IReadOnlyList<Type> types;
        private readonly IServer server;
        private volatile bool aborted;

        public CasinoServiceMethodCall(MethodId methodId, object[] parameters, IServer server)
            : this(methodId, parameters, null, server)
        {
        }

        public CasinoServiceMethodCall(MethodId methodId, IServer server)
            : this(methodId, new object[0], null, server)
        {
        }

        public CasinoServiceMethodCall(MethodId methodId, object[] parameters, Type type, IServer server)
        {
            this.methodId = methodId;
            this.parameters = parameters;
            this.types = type == null ? null : new[] { type };
            this.server = server;
        }

        public event EventHandler<AsyncCallEventArgs> Completed;

        /// <summary>
        /// The objects that the last answer says were changed; empty before the call.
        /// </summary>
        public IReadOnlyList<object> ChangedObjects { get; private set; } = new object[0];

        /// <summary>
        /// Calls and waits; a failed call throws its error.
        /// </summary>
        public override AsyncCallEventArgs Call()
        {
            AsyncCallEventArgs args = Task.Run(() => SimplifiedServiceCall.CallAsync(methodId, server, parameters, types)).GetAwaiter().GetResult();
            if (args.Error != null)
                throw args.Error;
            ReturnedObjects = args.Objects ?? new object[0];
            ChangedObjects = ToBusinessObjects(args.ChangedObjects ?? new object[0]);
            ReturnedObjects = ToBusinessObjects(ReturnedObjects);
            return args;
        }

        public override async void StartAsync()
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(methodId, server, parameters, types);
            if (aborted)
                return;
            // The answer becomes business objects only for the handlers that read it.
            if (args.Error == null && HasCallCompletedHandlers)
            {
                ChangedObjects = ToBusinessObjects(args.ChangedObjects ?? new object[0]);
                ReturnedObjects = ToBusinessObjects(args.Objects ?? new object[0]);
            }
            Completed?.Invoke(this, args);
            if (args.Error == null)
                OnCallCompleted();
        }

        /// <summary>
        /// Forgets a started call: its completion is no longer told.
        /// </summary>
        public void Abort()
        {
            aborted = true;
        }

        /// <summary>
        /// A call that names no type builds, for each transport of the answer, the business class
        /// whose server constructor takes that transport's own type (BLJokerslotSubgame for a
        /// TJokerslotSubgame); a transport that none takes is kept as it is.
        /// </summary>
        private IReadOnlyList<object> ToBusinessObjects(IReadOnlyList<object> objects)
        {
            return types != null ? objects : BusinessObjects(objects, server);
        }

        /// <summary>
        /// The answer of a call that names no type, with each transport built as the business
        /// class of its own type, as above.
        /// </summary>
        internal static AsyncCallEventArgs WithBusinessObjects(AsyncCallEventArgs args, IServer server)
        {
            List<object> objects = BusinessObjects(args.Objects, server);
            return new AsyncCallEventArgs(objects, objects, args.TotalRecords, args.QueryId);
        }

        private static List<object> BusinessObjects(IReadOnlyList<object> objects, IServer server)
        {
            return objects.Select(transport => transport == null ? null : Server.CreateObject(transport, server, BusinessTypes(transport.GetType()))).ToList();
        }

        private static IReadOnlyList<Type> BusinessTypes(Type transportType)
        {
            lock (businessTypes)
            {
                if (!businessTypes.TryGetValue(transportType, out IReadOnlyList<Type> found))
                {
                    // The business classes are those of the reports and of BizLogic (a list of ids).
                    List<Type> candidates = new[] { typeof(CasinoServiceMethodCall).Assembly, typeof(BLGUIDList).Assembly }
                        .SelectMany(assembly => AssemblyTypes.GetLoadableTypes(assembly, type => !type.IsAbstract
                        && type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                            .Any(constructor => constructor.GetParameters().Select(parameter => parameter.ParameterType)
                                .SequenceEqual(new[] { transportType, typeof(IServer) })))).ToList();
                    Type named = candidates.FirstOrDefault(type => type.Name == "BL" + transportType.Name.Substring(1));
                    businessTypes[transportType] = found = named != null ? new[] { named } : candidates.Count == 1 ? candidates : new Type[0];
                }
                return found;
            }
        }

        private static readonly Dictionary<Type, IReadOnlyList<Type>> businessTypes = new Dictionary<Type, IReadOnlyList<Type>>();
    }
}
