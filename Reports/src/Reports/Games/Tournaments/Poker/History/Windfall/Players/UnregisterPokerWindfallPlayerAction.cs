/*
 * Reuses the sit-and-go unregister action for windfall players and changes only the permission
 * name it reports, which is the Windfall Explorer variant.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
    internal class UnregisterPokerWindfallPlayerAction : UnregisterSitNGoPlayerAction
    {
        protected override string Permission => "Unregister player from windfall (Windfall Explorer)";
    }
}
