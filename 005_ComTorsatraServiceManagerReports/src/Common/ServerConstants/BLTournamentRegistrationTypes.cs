using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the ways a player is registered in a tournament.
    /// </summary>
    public class BLTournamentRegistrationTypes
    {
        public BLTournamentRegistrationTypes(TTournamentRegistrationTypes types)
        {
            Ticket = new BLBaseGUID(0, types.ticket);
        }

        public BLBaseGUID Ticket { get; }
    }
}
