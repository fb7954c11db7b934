/*
 * Registers the prepaid cards list, written with full get accessors that behave the same as
 * expression bodies: GET_PREPAID_CARD_LIST loads BLPrepaidCard rows filtered by
 * BLPrepaidCardFilter. The action tree offers deactivation and cancellation, then, after a
 * separator, export to a file.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of all prepaid cards, with the actions on the
    /// selected cards.
    /// </summary>
    public class PrepaidCardsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Prepaid cards"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PREPAID_CARD_LIST; }
        }

        /// <summary>
        /// System.Type is spelled out in full because this file does not import the System
        /// namespace.
        /// </summary>
        public override System.Type TargetObjectType
        {
            get { return typeof(BLPrepaidCard); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLPrepaidCardFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Prepaid cards (Server Explorer)"); }
        }

        /// <summary>
        /// Returns a fresh array of new actions on each read. DeactivatePrepaidCardsAction and
        /// CancelPrepaidCardsAction are grouped before the ActionSeparator, and no
        /// DefaultActionType is set.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new DeactivatePrepaidCardsAction(),
            new CancelPrepaidCardsAction(),
            new ActionSeparator(),
            new ExportPrepaidCardsToFileAction()
        };
    }
}
