using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// A business object that is sent back to the server as the transport type it came in.
    /// </summary>
    public abstract class BLBaseLogicTransportable<T> : BLBase, ITransportable<T> where T : TBaseTransportObject
    {
        protected BLBaseLogicTransportable()
        {
        }

        protected BLBaseLogicTransportable(BLBaseGUID guid)
        {
            Guid = guid == null ? null : new BLGUID(guid);
        }

        protected BLBaseLogicTransportable(T transport)
            : base(transport, null)
        {
        }

        protected BLBaseLogicTransportable(T transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// The id alone, as these objects are keyed by it whatever server they came from.
        /// </summary>
        public new BLBaseGUID Guid
        {
            get => base.Guid;
            set => base.Guid = value == null ? null : new BLGUID(value);
        }

        /// <summary>
        /// The transport object, carrying the object's id when the subclass set none.
        /// </summary>
        public T CreateTransport()
        {
            T transport = ConverToTransport();
            if (transport is TIdentifiableTransportObject identifiable && identifiable.guid == null && Guid != null)
                identifiable.guid = Guid.PrepareGuid();
            return transport;
        }

        protected abstract T ConverToTransport();
    }
}
