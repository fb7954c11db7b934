/*
 * A multi-selection report action that takes the player behind each selected tournament-player row
 * and passes them to GiveBonusAction. It is gated by the bonus permission string.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    class GiveBonusForTournamentPlayerAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return @"Give player a bonus (Server Explorer)"; }
        }

        public override string GetCaption()
        {
            return $@"Give a bonus";
        }


        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Each selected object must be a BLBaseTournamentPlayers. Cast throws
            // InvalidCastException if one is not, but only when the deferred sequence is
            // enumerated.
            var items = selectedObjects.Cast<BLBaseTournamentPlayers>().Select(player => player.Player);

            GiveBonusAction.Execute( items, server);
        }
    }
}
