using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Makes several calls one after the other; a failed call stops the rest. The completion
    /// handler gets the outcome of the last call made.
    /// </summary>
    public class MethodsSerialCall
    {
        private readonly IServer server;
        private readonly EventHandler<AsyncCallEventArgs> completed;
        private readonly IReadOnlyList<MethodCallInfo> calls;

        public MethodsSerialCall(IServer server, EventHandler<AsyncCallEventArgs> completed, params MethodCallInfo[] calls)
        {
            this.server = server;
            this.completed = completed;
            this.calls = calls;
        }

        public async void Call()
        {
            AsyncCallEventArgs args = await CallAsync();
            completed?.Invoke(this, args);
        }

        public async Task<AsyncCallEventArgs> CallAsync()
        {
            AsyncCallEventArgs args = null;
            foreach (MethodCallInfo call in calls)
            {
                args = await SimplifiedServiceCall.AsyncCallTask(call.MethodId, server, call.Parameters, call.Types);
                if (!args.IsLoaded)
                    break;
            }
            return args;
        }
    }
}
