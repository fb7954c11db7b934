using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    /// A player of the mass bonus list: the same record as a player mailing list row.
    /// </summary>
    [ClassVersion("1.0")]
    class BLBonusListRecord : BLMailingListRecord
    {
        protected BLBonusListRecord(TMailingListRecord record, IServer server)
            : base(record, server)
        {
        }

        protected BLBonusListRecord()
        {
        }
    }
}
