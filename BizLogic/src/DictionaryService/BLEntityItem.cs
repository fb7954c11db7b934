using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    /// <summary>
    /// Entry of a server list of named objects (jackpots, rake structures, mail template items),
    /// known by its id.
    /// </summary>
    public class BLEntityItem : BLBase
    {
        public BLEntityItem(TEntityItem transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
        }

        public string Name { get; }
    }
}
