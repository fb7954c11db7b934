using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    /// <summary>
    /// Edits the selected payout table; a table in use cannot be edited. Each game family opens
    /// the table through its own action logic.
    /// </summary>
    internal abstract class EditPayoutTableAction : SingleSelectionAction
    {
        public override string GetCaption() => "Edit payout table";

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLPayoutTablesListItem)selectedObject).Editable;
        }
    }
}
