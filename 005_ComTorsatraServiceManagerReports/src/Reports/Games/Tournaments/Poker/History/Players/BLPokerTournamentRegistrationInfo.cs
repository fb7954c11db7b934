using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// How a player may register in a tournament run, as the server answers
    /// getPokerTournamentRegistrationInfo (PokerTournamentRepository); the registration dialog that
    /// reads it is held by no file.
    /// </summary>
    internal class BLPokerTournamentRegistrationInfo
    {
        protected BLPokerTournamentRegistrationInfo(TPokerTournamentRegistrationInfo transport, IServer server)
        {
        }
    }
}
