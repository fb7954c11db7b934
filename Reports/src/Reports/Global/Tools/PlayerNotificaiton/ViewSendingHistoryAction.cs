/*
 * Shows the sending history of one notification in a new window. Execute fetches the sendings by
 * the row's id and fills a three-column list with one line per sending, oldest first. The list is
 * shown in a plain form titled with the notification's name.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// Shows when the selected notification was sent, to how many players and how many got it.
    /// </summary>
    internal class ViewSendingHistoryAction : SingleSelectionAction
    {
        public override string GetCaption() => "View sending history";

        protected override string Permission => "Player Notifications (Server Explorer)";

        protected override async void Execute(BLBase selectedObject)
        {
            var notification = (BLPlayerNotificationListItem)selectedObject;
            // No result type is passed here; the returned rows are read as
            // TPlayerNotificationSending objects.
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_NOTIFICATION_SENDING_HISTORY, notification.Server,
                new object[] { TLConverter.PrepareGuid(notification.Guid) });
            if (!args.IsLoaded)
                return;
            // The list is docked to fill the form, and its three columns of 130 take 390 of the
            // form's 450 width.
            var rows = new ListView { Name = "History", View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            foreach (string column in new[] { "Date", "Recipients", "Delivered" })
                rows.Columns.Add(column, 130);
            // Sorted by date ascending. A sending with no date sorts before every dated one and
            // shows an empty cell.
            foreach (TPlayerNotificationSending sending in args.Objects.OfType<TPlayerNotificationSending>().OrderBy(sending => sending.date))
                rows.Items.Add(new ListViewItem(new[] { sending.date?.ToString() ?? string.Empty, sending.recipients.ToString(), sending.delivered.ToString() }));
            var form = new Form { Text = "Sending history: " + notification.Name, Width = 450, Height = 300 };
            form.Controls.Add(rows);
            // Shown without an owner and not as a modal dialog, so Execute returns at once and the
            // window stays open until the user closes it.
            form.Show();
        }
    }
}
