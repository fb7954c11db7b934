/*
 * Reuses the tournament unban action for windfalls and changes only its caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	internal class UnbanInWindfallAction : UnbanInTournamentAction
	{
		public override string GetCaption() => "Unban player";
	}
}
