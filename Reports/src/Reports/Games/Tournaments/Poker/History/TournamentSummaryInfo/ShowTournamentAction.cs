/*
 * Show variant of the hide/show tournament action. It passes false to the base, so Execute sends
 * visibility true, and the action is forbidden when the tournament is already visible.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal class ShowTournamentAction : HideShowTournamentAction
    {
        public override string GetCaption()
        {
            return "Show tournament in lobby";
        }

        protected override string Permission
        {
            get { return "Show tournament in lobby (Tournament Explorer)"; }
        }

        public ShowTournamentAction() : base(false) { }
    }
}
