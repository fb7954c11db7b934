using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The ids of the kinds of link that a message or a banner takes its reader to.
    /// </summary>
    public class BLMessageInternalLinkTypes
    {
        public BLMessageInternalLinkTypes(TMessageInternalLinkTypes transport)
        {
            Web = new BLBaseGUID(0L, transport.web);
            Tournament = new BLBaseGUID(0L, transport.tournament);
            TournamentSetting = new BLBaseGUID(0L, transport.tournamentSetting);
        }

        public BLBaseGUID Web { get; }

        public BLBaseGUID Tournament { get; }

        public BLBaseGUID TournamentSetting { get; }
    }
}
