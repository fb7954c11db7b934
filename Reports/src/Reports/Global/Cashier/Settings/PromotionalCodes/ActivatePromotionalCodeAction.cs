/*
 * Server Explorer action that sets selected inactive promotional codes back to active. CheckState
 * enables it only when every selected code is inactive. Execute asks for confirmation, gathers the
 * codes' GUIDs and sends them in one asynchronous server call with the activity flag set to true.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    internal class ActivatePromotionalCodeAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Activate promotional code";
        }

        #region MultiSelectionReportAction Members

        protected override string Permission => "Activate promotional code (Server Explorer)";

        protected override bool CheckState( IList<BLBase> selectedObjects )
        {
            // The status constants come from the first object's server and are used for every
            // selected code, so the selection must not be empty.
            IServer blServer = selectedObjects.First().Server;
            ServerConstants.BLTransactionPromoCodeStatus transactionPromoCode = SessionDataCache.Instance[blServer].Constants.TransactionPromoCodeStatus;

            bool promocodeIsInvalid = true;
            foreach ( var selectedObject in selectedObjects )
            {
                // The result starts as true, and any code whose status is not Inactive makes it
                // false. For example, selecting one inactive code and one active code disables the
                // action.
                promocodeIsInvalid &= ( (BLPromoCodeListItem)selectedObject ).Status.Selected.Equals( transactionPromoCode.Inactive );
            }
            return promocodeIsInvalid;
        }

        protected override void Execute( IList<BLBase> selectedObjects, IServer server )
        {
            // Only an explicit No cancels; any other dialog result goes on to activate the codes.
            if( MessageHelper.ShowQuestionMessage( Resources.QUESTION_ACTIVATE_PROMOTIONAL_CODE ) == DialogResult.No )
                return;

            IList<BLPromoCodeListItem> itemsList = Converters.ToGenericList<BLPromoCodeListItem>( selectedObjects );

            ICollection<BLBaseGUID> selectedCodesGUIDs = new List<BLBaseGUID>();

            foreach (BLPromoCodeListItem promoCodeItem in itemsList)
            {
                selectedCodesGUIDs.Add(promoCodeItem.Guid);
            }
            BLPromoCodeListItem item = itemsList.GetFirstElement();
            // The second argument, true, is the activity value sent for all the collected GUIDs.
            // The runtime type of the first selected item is passed with the call.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PROMOTIONAL_CODE_ACTIVITY,
                server,
                new object[] { TLConverter.PrepareGUIDArray(selectedCodesGUIDs), true },
                item.GetType());
        }

        #endregion
    }
}
