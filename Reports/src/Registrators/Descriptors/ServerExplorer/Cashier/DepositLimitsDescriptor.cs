/*
 * Describes the deposit limits settings view: BLDepositLimits rows loaded through the deposit
 * limits method id and filtered by BLDepositLimitsFilter. Its single action,
 * EditDepositLimitsAction, is both the whole action list and the default action. It also overrides
 * FullReloadByChangedObjects to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to update deposit limits settings.
    /// </summary>
    public class DepositLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Deposit limits settings"; }
        }

        /// <summary>
        /// Fixed at true for every instance; no other descriptor shown here overrides this member.
        /// </summary>
        public override bool FullReloadByChangedObjects
        {
            get { return true; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_DEPOSIT_LIMITS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLDepositLimits); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLDepositLimitsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Deposit limits settings (Server Explorer)"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            // A one-element array, rebuilt on each read.
            get { return new ITreeConfigActionItem[] {new EditDepositLimitsAction()}; }
        }

        public override System.Type DefaultActionType
        {
            // The same type as the only ActionTree entry.
            get { return typeof (EditDepositLimitsAction); }
        }
    }
}
