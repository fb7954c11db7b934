using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Tells the open reports of a server which row types a call has changed, with the changed
    /// objects it returned.
    /// </summary>
    public class ObjectsChangedEventArgs : EventArgs
    {
        public ObjectsChangedEventArgs(IServer server, IReadOnlyList<Type> types, IReadOnlyList<object> changedObjects)
        {
            Server = server;
            Types = types;
            ChangedObjects = changedObjects;
        }

        public IServer Server { get; }

        public IReadOnlyList<Type> Types { get; }

        public IReadOnlyList<object> ChangedObjects { get; }
    }
}
