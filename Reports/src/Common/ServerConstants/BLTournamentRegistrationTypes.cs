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
            Balance = new BLBaseGUID(0, types.balance);
            Ticket = new BLBaseGUID(0, types.ticket);
            TournamentMoney = new BLBaseGUID(0, types.tournamentMoney);
        }

        /// <summary>Paid from the player's balance.</summary>
        public BLBaseGUID Balance { get; }

        public BLBaseGUID Ticket { get; }

        public BLBaseGUID TournamentMoney { get; }
    }
}
