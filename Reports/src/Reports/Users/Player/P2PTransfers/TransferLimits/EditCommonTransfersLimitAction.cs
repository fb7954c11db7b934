/*
 * Lets the admin edit one row of the common transfer limits and then sends every limits row of the
 * current report in one call, with the edited copy in place of the selected row. Editing happens
 * on a clone, so a cancelled dialog leaves the displayed row as it was. The dialog's Apply to all
 * choice is sent alongside the rows.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    /// <summary>
    /// Edits the common P2P transfer limits of the selected wallet in a dialog and sends all the
    /// common limits back, optionally applying them to every player as well.
    /// </summary>
    internal class EditCommonTransfersLimitAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit P2P transfers limits";
        }

        protected override string Permission
        {
            get { return "Edit P2P transfers limits (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var limits = (BLTransferLimits)((BLTransferLimits)selectedObject).Clone();
            bool applyToAll;
            using (var form = new EditTransferLimitsForm(limits))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                applyToAll = form.ApplyToAll;
            }
            // Rows are matched to the selection by reference. When there is no controller or no
            // ReportContext, as through the one-argument Execute, only the edited limits are sent.
            var all = (controller?.CurrentReportContext as ReportContext)?.Rows.OfType<BLTransferLimits>()
                .Select(row => row == selectedObject ? limits : row).ToList() ?? new[] { limits }.ToList();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.UPDATE_COMMON_TRANSFER_LIMITS, limits.Server,
                new object[] { all.Select(row => row.GetTransport()).Cast<TransportLayer.TTransferLimits>().ToArray(), applyToAll },
                typeof(BLTransferLimits));
        }

        /// <summary>
        /// Passes a null controller, which takes the single-row path above.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject, null);
        }
    }
}
