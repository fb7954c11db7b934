/*
 * Gives each detailed-hand-history action a fixed caption and permission name, leaving to
 * subclasses what happens with the selected row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal abstract class BaseViewDetailedHandHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View detailed hand history";
        }

        protected override string Permission
        {
            get { return "View detailed hands history"; }
        }
    }
}
