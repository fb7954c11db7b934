using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Row of a report that actions send back to the server: the subclass builds the transport
    /// object from its values, this class gives it the row's id.
    /// </summary>
    [Serializable]
    public abstract class BLReportBaseEditable<T> : BLReportBase, ITransportable<T>
        where T : TBaseTransportObject
    {
        protected BLReportBaseEditable()
        {
        }

        protected BLReportBaseEditable(IServer server)
            : base(server)
        {
        }

        protected BLReportBaseEditable(T transport, IServer server)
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

        public override object GetTransport()
        {
            return CreateTransport();
        }
    }
}
