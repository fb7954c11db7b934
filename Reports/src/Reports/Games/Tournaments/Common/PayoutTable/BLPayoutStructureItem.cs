using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// A payout table as an item of the dictionary of payout tables.
    /// </summary>
    internal class BLPayoutStructureItem : BLBase
    {
        public BLPayoutStructureItem(TPayoutStructureItem obj, IServer server)
            : base(obj, server)
        {
        }
    }
}
