/*
 * Asks for one message in a modal memo form and sends it to every selected table in a single
 * SEND_MESSAGE_TO_CHAT_OF_TABLE call. The caption shows how many tables are selected, and the
 * allowed length comes from LocalValidityMasks.Chars100.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    /// <summary>
    /// Writes the message that the admin types to the chat of the selected tournament tables; on
    /// Cancel, or with no text, nothing is sent.
    /// </summary>
    internal class SendChatMessageTournamentTableAction : MultiSelectionReportAction
    {
        protected override string Permission => "Send message to tournament tables chat (Tournament Explorer)";

        public override string GetCaption()
        {
            return "Send message to tables chat";
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var form = new MemoEditForm(LocalValidityMasks.Chars100.Length) { Text = GetCaption() + ": " + selectedObjects.Count, GroupText = "Message" };
            // Text made only of spaces or line breaks counts as no text. Any other text is sent as
            // typed, without trimming.
            if (form.ShowDialog() != DialogResult.OK || string.IsNullOrWhiteSpace(form.MemoText))
            {
                return;
            }

            // Table ids are the base form of each selected object's Guid, taken through GetBase,
            // and then prepared as a GUID array.
            var args = new TSendMessageToChatOfTableArgs
            {
                message = form.MemoText,
                tableIds = TLConverter.PrepareGUIDArray(selectedObjects.Select(table => table.Guid.GetBase()).ToList())
            };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SEND_MESSAGE_TO_CHAT_OF_TABLE, server, args);
        }
    }
}
