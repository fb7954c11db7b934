using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Value object of one server (a setting, a level, a field value) known by its id alone: the
    /// subclass builds the transport object from its values, this class gives it the id.
    /// </summary>
    [Serializable]
    public abstract class BLBaseLogicTransportable<T> : ITransportable<T>
        where T : TBaseTransportObject
    {
        protected BLBaseLogicTransportable(BLBaseGUID guid)
        {
            Guid = guid;
        }

        protected BLBaseLogicTransportable(T transport)
        {
            TGuid guid = (transport as TIdentifiableTransportObject)?.guid;
            if (guid != null)
                Guid = new BLBaseGUID(guid);
        }

        public BLBaseGUID Guid { get; protected set; }

        protected abstract T ConverToTransport();

        public T CreateTransport()
        {
            T transport = ConverToTransport();
            if (transport is TIdentifiableTransportObject identifiable && Guid != null)
                identifiable.guid = Guid.CreateTransport();
            return transport;
        }
    }
}
