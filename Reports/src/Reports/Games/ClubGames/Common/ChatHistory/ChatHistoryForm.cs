/*
 * A plain window whose single three-column list fills it. The caller creates it with a caption and
 * later passes the loaded messages to ShowMessages, which may be called from any thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    /// <summary>
    /// Chat history window: the messages in the order they were sent, with their sender.
    /// </summary>
    internal class ChatHistoryForm : Form
    {
        private readonly ListView messagesList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public ChatHistoryForm(string caption)
        {
            Text = caption;
            Width = 700;
            Height = 500;
            messagesList.Columns.Add("Date", 130);
            messagesList.Columns.Add("Sender", 120);
            messagesList.Columns.Add("Message", 420);
            Controls.Add(messagesList);
        }

        public void ShowMessages(IReadOnlyList<BLSlotChatMessage> messages)
        {
            // Messages that arrive after the user has closed the form are dropped instead of
            // touching disposed controls.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // When called off the UI thread, the method re-posts itself to the form's thread
                // without waiting, then returns.
                BeginInvoke((MethodInvoker)(() => ShowMessages(messages)));
                return;
            }
            // Each call replaces the whole list, so messages from an earlier call do not remain.
            messagesList.Items.Clear();
            foreach (BLSlotChatMessage message in messages)
                messagesList.Items.Add(new ListViewItem(new[] { message.Date.ToString("G"), message.Sender.ToString(), message.Text }));
        }
    }
}
