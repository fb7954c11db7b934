/*
 * Describes the payment system settings view: BLPaymentSystemSettingsRow rows loaded through the
 * payment system settings method id and filtered by BLPaymentSystemSettingsFilter. Its one action,
 * EditPaymentSystemSettingsAction, makes up the whole action list and is also the default.
 * DepositLimitsDescriptor has the same action layout but overrides FullReloadByChangedObjects,
 * while this class leaves it at the base value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to update payment system settings.
    /// </summary>
    public class PaymentSystemSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Payment system settings"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PAYMENT_SYSTEM_SETTINGS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLPaymentSystemSettingsRow); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLPaymentSystemSettingsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Payment system settings"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            // A one-element array, rebuilt on every read.
            get { return new ITreeConfigActionItem[] {new EditPaymentSystemSettingsAction()}; }
        }

        public override System.Type DefaultActionType
        {
            get { return typeof(EditPaymentSystemSettingsAction); }
        }
    }
}
