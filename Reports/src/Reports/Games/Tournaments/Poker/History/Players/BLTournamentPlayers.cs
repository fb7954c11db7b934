/*
 * A poker tournament-run player row. All its data comes from BLBaseTournamentPlayers, and this
 * class only fixes which columns are shown and in what order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// One player row within a tournament run.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLTournamentPlayers : BLBaseTournamentPlayers
    {
        /// <summary>
        /// The transport constructor leaves all parsing to the base class.
        /// </summary>
        protected BLTournamentPlayers(TTournamentPlayer obj, IServer server) : base(obj, server)
        {
        }

        protected BLTournamentPlayers()
        {
        }

        /// <summary>
        /// Display order of the columns. The entries are property names given as strings, so the
        /// compiler does not catch a renamed property.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            "Face", "ShortId", "Login", "NicknameValue", "Status", "BuyIn", "Place", "Prize", "PrizeType", "BountyJackpotWin",
            "Comppoints", "StartingStack", "FinishingStack", "IpAddresses", "LoginDeviceId", "Clients", "OperatingSystems"
        };
    }
}
