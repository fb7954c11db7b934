using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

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

        public CasinoServiceMethodCall(MethodId methodId, object[] parameters, Type type, IServer server)
        {
            this.methodId = methodId;
            this.parameters = parameters;
            this.types = type == null ? null : new[] { type };
            this.server = server;
        }

        public event EventHandler<AsyncCallEventArgs> Completed;

        /// <summary>
        /// Calls and waits; a failed call throws its error.
        /// </summary>
        public override AsyncCallEventArgs Call()
        {
            AsyncCallEventArgs args = Task.Run(() => SimplifiedServiceCall.CallAsync(methodId, server, parameters, types)).GetAwaiter().GetResult();
            if (args.Error != null)
                throw args.Error;
            ReturnedObjects = args.Objects ?? new object[0];
            return args;
        }

        public async void StartAsync()
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(methodId, server, parameters, types);
            if (!aborted)
                Completed?.Invoke(this, args);
        }

        /// <summary>
        /// Forgets a started call: its completion is no longer told.
        /// </summary>
        public void Abort()
        {
            aborted = true;
        }
    }
}
