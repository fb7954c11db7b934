/*
 * Describes the imported data batches report: BLDataImportBatch rows loaded through the
 * list-batches method id and filtered with the shared BLDateWithPagingFilter from the common
 * filters namespace. No action members are overridden.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of data import batches in the view.
    /// </summary>
    public class DataImportBatchDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Imported operations"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.LIST_DATA_IMPORT_BATCHES; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof (BLDataImportBatch); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLDateWithPagingFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // The permission name "Imported data" is a separate literal from the Title "Imported
            // operations", so renaming one does not change the other.
            get { return new PermissionsInfo("Imported data"); }
        }
    }
}
