/*
 * Describes the withdrawals export report: BLExportWithdrawals rows loaded through the
 * EXPORT_WITHDRAWALS method id and filtered by BLExportWithdrawalsFilter. Its only action is
 * ExportWithdrawalsToFileAction, and no default action is set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all withdrawal by check operations in the view.
    /// </summary>
    public class ExportWithdrawalsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            // Title and the permission name hold identical text but are separate literals, so
            // editing one leaves the other unchanged.
            get { return "Export withdrawals (BankWire for Renlelix)"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.EXPORT_WITHDRAWALS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof (BLExportWithdrawals); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLExportWithdrawalsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Export withdrawals (BankWire for Renlelix)"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A one-element array built on every read; the trailing comma adds no element.
                return new ITreeConfigActionItem[]
                {
                    new ExportWithdrawalsToFileAction(),
                };
            }
        }
    }
}
