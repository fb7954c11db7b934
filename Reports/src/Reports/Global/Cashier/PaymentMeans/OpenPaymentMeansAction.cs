using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Opens the selected payment means of the list, for edit when the admin may edit payment
    /// means and for view otherwise.
    /// </summary>
    internal class OpenPaymentMeansAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open payment means";
        }

        protected override string Permission
        {
            get { return "View payment means (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            var item = (BLPaymentMeansListItem)selectedObject;
            bool isReadOnly = !PermissionsUtils.Check("Edit payment means (Server Explorer)", item.Server);
            new OpenPaymentMeansActionLogic(new PaymentMeansRepository(item.Server), item.PaymentMeansType, item.Guid, isReadOnly, item.Server).Call();
        }
    }
}
