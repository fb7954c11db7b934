/*
 * Menu action that cancels the selected prepaid cards. It is enabled only while every selected
 * card is Active or Inactive. On execution it asks for a memo in a dialog, then sends the card
 * GUIDs and the memo to the server in one asynchronous call. No result handler is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class CancelPrepaidCardsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Cancel card";
        }

        protected override string Permission
        {
            get { return "Cancel prepaid card (Server Explorer)"; }
        }

        protected override bool CheckState( IList< BLBase > selectedObjects )
        {
            // The server comes from the first selection; First throws on an empty list, and every
            // card is checked against this one server's status constants.
            IServer server = selectedObjects.First().Server;
            ServerConstants.BLPrepaidCardStatuses statuses = SessionDataCache.Instance[ server ].Constants.PrepaidCardStatuses;
            // The foreach casts each BLBase to BLPrepaidCard, so a selection holding any other
            // type throws InvalidCastException.
            foreach ( BLPrepaidCard selectedObject in selectedObjects )
            {
                BLBaseGUID status = selectedObject.Status.Selected;
                // One card in any other status, such as one already cancelled, disables the action
                // for the whole selection.
                if ( status.Equals( statuses.Active ) == false && status.Equals( statuses.Inactive ) == false )
                {
                    return false;
                }
            }
            return true;
        }

        protected override void Execute( IList< BLBase > selectedObjects, IServer server )
        {
            MemoEditForm form = new MemoEditForm();
            // The dialog opens with an empty memo; whatever the user types, even nothing, is sent
            // as the reason.
            form.MemoText = string.Empty;
            form.Text = GetCaption();
            form.ShowDialog();
            // Only Cancel aborts; any other dialog result goes on to the server call.
            if ( form.DialogResult == DialogResult.Cancel )
            {
                return;
            }
            CasinoServiceMethodCall simplifiedServiceCall = new CasinoServiceMethodCall( MethodIdCM.CANCEL_PREPAID_CARDS,
                                                                                       new object[]
                                                                                           {
                                                                                               TLConverter.PrepareGUIDArray( selectedObjects ),
                                                                                               form.MemoText
                                                                                           }, server );
            // Fire-and-forget: this method returns before the server answers.
            simplifiedServiceCall.StartAsync();
        }
    }
}
