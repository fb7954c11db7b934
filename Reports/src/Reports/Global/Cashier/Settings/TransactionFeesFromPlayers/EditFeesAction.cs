using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Opens the fee bands of the selected row's payment system and operation for editing: the
    /// player's own bands beside the shared defaults, or the defaults alone.
    /// </summary>
    internal class EditFeesAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit fees";
        }

        protected override string Permission
        {
            get { return "Edit transaction fees (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            new EditFeesActionLogic((BLTransactionFeeFromPlayers)selectedObject, controller?.CurrentReportContext).Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject, null);
        }
    }
}
