/*
 * Asks the admin to confirm and then sends the server an asynchronous request to cancel the
 * selected player-to-player transfer. The request names the transfer by two guids: its own guid
 * and its transfer type.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    /// <summary>
    /// Cancels the selected P2P transfer once the user confirms; the transfer reports reload.
    /// </summary>
    internal class CancelP2PTransferAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cancel P2P transfer";
        }

        protected override string Permission
        {
            get { return "Cancel P2P transfer (Server Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast expects the action to run only on rows of BLPlayerToPlayerTransfer. Any
            // other selected type throws InvalidCastException here.
            var transfer = (BLPlayerToPlayerTransfer)selectedObject;
            // Any answer but Yes, including closing the message box, returns here and nothing is
            // sent.
            if (MessageHelper.ShowQuestionMessage("Do you want to cancel the P2P transfer?") != DialogResult.Yes)
            {
                return;
            }
            // The call goes to the server the transfer row was loaded from. The transfer guid
            // comes first and the transfer type second.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CANCEL_PLAYER_TO_PLAYER_TRANSFER, transfer.Server,
                new object[] { TLConverter.PrepareGuid(transfer.Guid), TLConverter.PrepareGuid(transfer.TransferType) },
                typeof(BLPlayerToPlayerTransfer));
        }
    }
}
