using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    /// <summary>
    /// Arguments of a lookup of named server objects: the ids wanted, or null for all of them,
    /// beside what the concrete lookup adds.
    /// </summary>
    public abstract class BLBaseEntityItemArgs<T> : ITransportable<T> where T : TEntityItemArgs
    {
        private readonly ICollection<BLBaseGUID> ids;

        protected BLBaseEntityItemArgs(ICollection<BLBaseGUID> ids)
        {
            this.ids = ids;
        }

        protected abstract T CreateConcreteTransport();

        public T CreateTransport()
        {
            T transport = CreateConcreteTransport();
            transport.ids = ids?.Select(id => id.PrepareGuid()).ToArray();
            return transport;
        }
    }
}
