using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Object that is edited and sent back to the server: the subclass builds the transport
    /// object from its values, this class gives it the object's id.
    /// </summary>
    [Serializable]
    public abstract class BLBaseEditable<T> : BLBaseSMObject, ITransportable<T>
        where T : TBaseTransportObject
    {
        protected BLBaseEditable(IServer server)
            : base(server)
        {
        }

        protected BLBaseEditable(T transport, IServer server)
            : base(transport, server)
        {
        }

        protected abstract T ConverToTransport();

        public T CreateTransport()
        {
            T transport = ConverToTransport();
            if (transport is TIdentifiableTransportObject identifiable && identifiable.guid == null && Guid != null)
                identifiable.guid = Guid.GetGuid();
            return transport;
        }
    }
}
