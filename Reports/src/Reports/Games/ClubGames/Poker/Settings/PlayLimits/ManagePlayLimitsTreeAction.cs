/*
 * Tree action "Manage simultaneous play". It opens the play limit editor for the chosen server
 * through the server-only ManagePlayLimitsActionLogic constructor, with no limit selected.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Settings;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    internal class ManagePlayLimitsTreeAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Manage simultaneous play";
        }

        protected override string Permission => "Manage simultaneous play limits";

        protected override void Execute(IServer server)
        {
            new ManagePlayLimitsActionLogic(server).Call();
        }
    }
}
