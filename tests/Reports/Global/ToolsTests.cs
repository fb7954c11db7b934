/*
 * Drives the Tools / News & Notifications reports end to end. Each test logs in as the admin on
 * the fixture's server, opens a report under the Tools folder through Open, and acts on rows
 * through Run on the UI thread. It then reloads until the server's answer shows the change, and
 * logs out in finally. Text and Row read cells through the columns' display values, so every check
 * compares the strings the grid would show.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The Tools folder's News &amp; Notifications against the server stand-in (its data file holds a
    /// draft and a published news item, a sent bonus reminder with one sending, and an SMS
    /// gateway).
    /// </summary>
    public class ToolsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// xUnit creates the fixture once for the class and hands it to each test instance, so
        /// server-side changes made by one test are visible to the other.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public ToolsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Looks the column up by Name; Single throws if the report has no such column or has two.
        /// The ?. turns a null display value into null instead of throwing, which the
        /// PublicationDate check relies on through IsNullOrEmpty.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        /// <summary>
        /// First throws when no row shows that text, so a lookup after a lost rename fails here;
        /// with duplicate texts the first row in report order wins.
        /// </summary>
        private static BLBase Row(ReportContext report, string column, string text) =>
            report.Rows.First(row => Text(report, row, column) == text);

        /// <summary>
        /// Prefixes the path with "Tools", so Open(manager, admin, "News &amp; Notifications",
        /// "News") opens Tools / News &amp; Notifications / News.
        /// </summary>
        private static Task<ReportContext> Open(ControllersManager manager, IServer admin, params string[] path) =>
            ReportSteps.OpenServerExplorerReport(manager, admin, new[] { "Tools" }.Concat(path).ToArray());

        // Runs the action on the row, answers Yes to its question and saves the editor it opens
        // after the change.
        private static void Run(ReportContext report, BLBase row, IAction action, System.Action<object> change = null)
        {
            // Runs on the UI thread because the action shows windows and the lookups and clicks
            // below touch WinForms controls.
            UiSteps.OnUiThread(() =>
            {
                // Installed before the action so its confirmation is answered Yes at once; the
                // returned list records each question shown, which the no-editor branch counts.
                var questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.Select(new[] { row });
                report.RunAction(action);
                if (change != null)
                {
                    Form editor = null;
                    // Polls the open forms until one holds a PropertyGrid; the assignment inside
                    // the lambda keeps that form as the editor for the next lines.
                    UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
                    // The change edits the grid's SelectedObject, the object the editor saves,
                    // which is why callers set properties on it by reflection.
                    change(editor.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                    // Save is found by caption inside the editor's single FlowLayoutPanel; Single
                    // throws if there is no such button or more than one.
                    editor.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                }
                else
                    UiSteps.PumpUntil(() => questions.Count == 1);
                Stopwatch watch = Stopwatch.StartNew();
                // Keeps pumping messages a further 300 ms so work queued by the action after its
                // dialog closes is processed before the caller reloads.
                UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
            });
        }

        [Fact]
        public async Task News_list_filters_edits_publishes_and_deletes()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext news = await Open(manager, admin, "News & Notifications", "News");
                ((ListSelector)news.CurrentFilter.GetType().GetProperty("Statuses").GetValue(news.CurrentFilter)).SelectItems(new BLBaseGUID(0L, 1L));
                // The selection made on the Statuses selector must reach the transport filter as
                // exactly that one status GUID.
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 1L), Assert.Single(((TNewsListFilter)news.CurrentFilter.GetTransport()).statuses).GetBaseGUID());
                // Reads NewsType and Status of the "New tables" row in a single check.
                Assert.Equal(new[] { "Banner", "Published" }, new[] { "NewsType", "Status" }.Select(column => Text(news, Row(news, "Title", "New tables"), column)));

                // Renames the draft "Winter tournament" to "Winter cup" through the editor's
                // object.
                Run(news, Row(news, "Title", "Winter tournament"), ReportSteps.Action(news, "Edit news"),
                    editable => editable.GetType().GetProperty("Title").SetValue(editable, "Winter cup"));
                // The grid does not refresh itself after the save, so the report is reloaded until
                // the new title appears.
                await ReportSteps.ReloadUntil(news, () => news.Rows.Any(row => Text(news, row, "Title") == "Winter cup"));
                // The rename leaves the item a draft.
                Assert.Equal("Draft", Text(news, Row(news, "Title", "Winter cup"), "Status"));

                Run(news, Row(news, "Title", "Winter cup"), ReportSteps.Action(news, "Publish news"));
                // Publishing shows as a non-empty PublicationDate on the renamed row.
                await ReportSteps.ReloadUntil(news, () => !string.IsNullOrEmpty(Text(news, Row(news, "Title", "Winter cup"), "PublicationDate")));

                Run(news, Row(news, "Title", "New tables"), ReportSteps.Action(news, "Delete news"));
                // All holds over the reloaded rows, so this passes once no row is titled "New
                // tables", even if the report comes back empty.
                await ReportSteps.ReloadUntil(news, () => news.Rows.All(row => Text(news, row, "Title") != "New tables"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Notification_shows_its_sendings_and_is_sent_again_as_a_new_one_and_SMS_providers_list()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext notifications = await Open(manager, admin, "News & Notifications", "Player notifications");
                BLBase reminder = Row(notifications, "Name", "Bonus reminder");
                Assert.Equal("Sent", Text(notifications, reminder, "Status"));
                string[] sending = null;
                // The history window exists only on the UI thread, so its cells are copied into
                // sending and checked after the call returns.
                UiSteps.OnUiThread(() =>
                {
                    notifications.Select(new[] { reminder });
                    notifications.RunAction(ReportSteps.Action(notifications, "View sending history"));
                    Form history = null;
                    UiSteps.PumpUntil(() => (history = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Sending history: Bonus reminder")) != null);
                    ListView lines = (ListView)history.Controls.Find("History", true).Single();
                    // Single requires exactly one sending line. Skip(1) drops the item's own text
                    // in the first column and keeps the remaining cells.
                    sending = lines.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(cell => cell.Text).ToArray();
                    history.Close();
                });
                Assert.Equal(new[] { "40", "38" }, sending);

                object copy = null;
                // The change only captures the editor's object without altering it, so the copy is
                // saved as offered and inspected afterwards.
                Run(notifications, reminder, ReportSteps.Action(notifications, "Resend notification"), editable => copy = editable);
                Assert.Null(copy.GetType().GetProperty("SendDate").GetValue(copy));
                // Resending adds a new notification instead of changing the sent one, giving two
                // rows named "Bonus reminder" after the reload.
                await ReportSteps.ReloadUntil(notifications, () => notifications.Rows.Count(row => Text(notifications, row, "Name") == "Bonus reminder") == 2);

                // SMS providers sits one level below Player notifications in the Tools tree.
                ReportContext providers = await Open(manager, admin, "News & Notifications", "Player notifications", "SMS providers");
                Assert.Equal(new[] { "HTTP gateway", "Enabled" }, new[] { "ProviderType", "State" }.Select(column => Text(providers, Row(providers, "Name", "Gateway one"), column)));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
