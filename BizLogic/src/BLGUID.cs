using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Id of an object together with the server that holds it. Equality is by the id alone.
    /// </summary>
    [Serializable]
    public class BLGUID : BLBaseGUID
    {
        [NonSerialized]
        private readonly IServer server;

        public BLGUID(TGuid guid, IServer server)
            : base(guid)
        {
            this.server = server;
        }

        public BLGUID(BLBaseGUID guid, IServer server)
            : base(guid)
        {
            this.server = server;
        }

        /// <summary>
        /// Copy of the id; a BLGUID keeps its server.
        /// </summary>
        public BLGUID(BLBaseGUID guid)
            : this(guid, (guid as BLGUID)?.server)
        {
        }

        /// <summary>
        /// Empty id of an object that the server has not created yet.
        /// </summary>
        public BLGUID(IServer server)
            : this(EmptyGuid, server)
        {
        }

        public IServer Server => server;

        /// <summary>
        /// The id as the transport object that the server takes.
        /// </summary>
        public TGuid GetGuid()
        {
            return CreateTransport();
        }
    }
}
