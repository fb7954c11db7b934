using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Root of the business objects: an object of one server, with the id the server gave it.
    /// </summary>
    [Serializable]
    public class BLBase
    {
        [NonSerialized]
        private IServer server;

        protected BLBase()
        {
        }

        protected BLBase(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// An object that the server stores under an id gets that id; any other gets none.
        /// </summary>
        protected BLBase(TBaseTransportObject transport, IServer server)
            : this(server)
        {
            TGuid guid = (transport as TIdentifiableTransportObject)?.guid;
            if (guid != null)
            {
                Guid = new BLGUID(guid, server);
            }
        }

        public BLGUID Guid { get; set; }

        public IServer Server
        {
            get { return server; }
            protected set { server = value; }
        }
    }
}
