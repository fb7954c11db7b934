/*
 * Drives the mailing-list reports under Tools > News & Notifications the way a user does, through
 * their own actions and dialogs. Each test logs in as admin and logs out in a finally block. Open
 * finds a report by its folder path, and Login and Ticks read the grid by column. Run highlights
 * rows, starts an action on the UI thread and answers each list dialog from a queue of picks,
 * polled by a WinForms timer. Results are checked in two places: in the rows after a reload, or in
 * the filter's transport object, which is what goes to the server.
 */
using System;
using System.Collections.Generic;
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
    /// The mailing lists of the Tools folder's News &amp; Notifications against the server stand-in
    /// (its data file holds three players of the player mailing list, anna and boris ticked, and two
    /// affiliates of the affiliate mailing list).
    /// </summary>
    public class MailingListsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by every test of the class through xUnit's class fixture; only its Url is read
        /// here, to log in.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public MailingListsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static Task<ReportContext> Open(ControllersManager manager, IServer admin, string title) =>
            ReportSteps.OpenServerExplorerReport(manager, admin, "Tools", "News & Notifications", title);

        /// <summary>
        /// Rows are keyed by the text of their Login cell.
        /// </summary>
        private static string Login(ReportContext report, BLBase row) => ReportCells.Cell(report, row, "Login").ToString();

        /// <summary>
        /// ToDictionary throws on a duplicate key, so logins must be distinct. The unboxing cast
        /// throws if a Selection cell holds anything but a bool.
        /// </summary>
        private static Dictionary<string, bool> Ticks(ReportContext report) =>
            report.Rows.ToDictionary(row => Login(report, row), row => (bool)ReportCells.Cell(report, row, "Selection"));

        // Highlights the rows and runs the action as the user does; in each dialog it opens, picks
        // the next item named (typing the text where it asks for one); notes the items the first
        // dialog offered and the messages shown.
        private static List<string> Run(ReportContext report, IEnumerable<BLBase> rows, IAction action,
            string text = null, List<string> offered = null, params string[] picks)
        {
            // Assigned inside the UI-thread lambda and returned after OnUiThread, so this relies
            // on that call running the lambda to its end before it returns.
            List<string> messages = null;
            UiSteps.OnUiThread(() =>
            {
                messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                // One pick is consumed per dialog, in order. With picks "Weekly news", "SPRING10",
                // the first dialog gets the template and the second gets the code.
                var pending = new Queue<string>(picks);
                // A WinForms timer ticks on the UI thread, so it keeps firing while the action's
                // modal dialog runs its own message loop; every 50 ms it looks for a dialog to
                // answer.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // Only a modal, visible form with a control named Items, searched through
                    // nested controls, counts as a dialog. Forms without that list, such as
                    // message boxes, are left alone.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible && form.Controls.Find("Items", true).Any());
                    // With no dialog open yet, or all picks used, the tick does nothing and
                    // polling goes on.
                    if (dialog == null || pending.Count == 0)
                        return;
                    var items = (ListBox)dialog.Controls.Find("Items", true).Single();
                    // The queue is still full only before the first dequeue, so only the first
                    // dialog's items are copied; a null list skips the copy.
                    if (pending.Count == picks.Length)
                        offered?.AddRange(items.Items.Cast<string>());
                    // If the pick is not among the items, IndexOf gives -1 and SetSelected throws
                    // ArgumentOutOfRangeException.
                    items.SetSelected(items.Items.IndexOf(pending.Dequeue()), true);
                    // The same text goes into every dialog that has a Text control; a null text
                    // clears it.
                    Control comment = dialog.Controls.Find("Text", true).SingleOrDefault();
                    if (comment != null)
                        comment.Text = text;
                    // The OK button is looked for among the list's sibling controls, not the whole
                    // form; Single throws unless exactly one matches.
                    items.Parent.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                };
                timer.Start();
                // Rows are highlighted before the action runs, since the action works on the
                // current selection.
                report.Select(rows);
                report.RunAction(action);
                Stopwatch watch = Stopwatch.StartNew();
                // Stops only once every pick is used and at least 500 ms have passed since
                // RunAction returned, which leaves time for message boxes that follow. With no
                // picks it just waits the 500 ms.
                UiSteps.PumpUntil(() => pending.Count == 0 && watch.ElapsedMilliseconds > 500);
                // Disposing the timer stops it, so it cannot touch dialogs opened later.
                timer.Dispose();
            });
            return messages;
        }

        [Fact]
        public async Task Player_mailing_list_filters_by_group_ticks_rows_and_sends_the_chosen_template()
        {
            // Every test logs in on its own; the finally block logs out even when an assertion
            // fails.
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext list = await Open(manager, admin, "Player mailing list");
                // The expected starting ticks: the first two players ticked, the third not.
                Assert.Equal(new Dictionary<string, bool> { { "anna", true }, { "boris", true }, { "clara", false } }, Ticks(list));

                // PlayerGroups is reached by reflection on the filter's runtime type. The group
                // items are then checked in their listed order.
                object groups = list.CurrentFilter.GetType().GetProperty("PlayerGroups").GetValue(list.CurrentFilter);
                Assert.Equal(new[] { "Newcomers", "VIP club" }, ((BaseMultiSelector<BLBaseGUID, string>)groups).Items.Values.ToArray());
                ((BaseMultiSelector<BLBaseGUID, string>)groups).SelectItems(new[] { new BLBaseGUID(0L, 0xd21L) });
                groups.GetType().GetProperty("PermanentlyIncludedInGroups").SetValue(groups, true);
                // GetTransport builds the object the server receives; both the single selected
                // group and the flag must appear in it.
                var sent = (TMailingListFilter)list.CurrentFilter.GetTransport();
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 0xd21L), Assert.Single(sent.playerGroupGuids).GetBaseGUID());
                Assert.True(sent.permanentlyIncludedInGroups);

                // Uncheck boris; invert anna (ticked) and clara (not): one change a state.
                BLBase Row(string login) => list.Rows.Single(row => Login(list, row) == login);
                // Each action changes ticks on the server, so the test reloads until the grid
                // shows the new state before running the next action.
                Run(list, new[] { Row("boris") }, ReportSteps.Action(list, "Uncheck selection"));
                await ReportSteps.ReloadUntil(list, () => !Ticks(list)["boris"]);
                // Invert flips each highlighted row: the ticked one loses its tick and the
                // unticked one gains one.
                Run(list, new[] { Row("anna"), Row("clara") }, ReportSteps.Action(list, "Invert selection"));
                await ReportSteps.ReloadUntil(list, () => !Ticks(list)["anna"] && Ticks(list)["clara"]);
                // Check all ticks every row, though only one row is highlighted.
                Run(list, new[] { Row("clara") }, ReportSteps.Action(list, "Check all"));
                await ReportSteps.ReloadUntil(list, () => Ticks(list).Values.All(tick => tick));

                var offered = new List<string>();
                // One dialog, answered with the template, and exactly one confirmation box are
                // expected.
                List<string> messages = Run(list, new[] { Row("anna") }, ReportSteps.Action(list, "Send mail to players"), null, offered, "Weekly news");
                Assert.Contains("Weekly news", offered);
                Assert.Equal(new[] { "The mailing has been sent." }, messages);
                // The template chosen in the dialog ends up as letterTemplate in the filter's
                // transport.
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 0xe711L), ((TMailingListFilter)list.CurrentFilter.GetTransport()).letterTemplate.GetBaseGUID());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Player_mailing_list_awards_the_players_of_the_rows_and_opens_their_explorer()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext list = await Open(manager, admin, "Player mailing list");
                // Every row except one is highlighted; that row is used later for the default
                // action.
                BLBase[] rows = list.Rows.Where(row => Login(list, row) != "boris").ToArray();
                // The comment is typed into the award dialog and the medal is picked from its
                // list.
                Run(list, rows, ReportSteps.Action(list, "Award player"), "Well played", null, "Loyal player");
                var offered = new List<string>();
                // Include to player groups shows no message box, and its dialog offers both groups
                // in order.
                Assert.Empty(Run(list, rows, ReportSteps.Action(list, "Include to player groups"), null, offered, "Newcomers"));
                Assert.Equal(new[] { "Newcomers", "VIP club" }, offered);

                // Awards are read back from the server with an empty filter. Only those with this
                // medal and comment count, and the player ids are sorted so the order they were
                // created in does not matter.
                AsyncCallEventArgs awards = await SimplifiedServiceCall.CallAsync(MethodIdCM.LIST_PLAYER_AWARDS, admin, new object[] { new TPlayerAwardListFilter() }, new Type[0]);
                Assert.Equal(new[] { 0xd11L, 0xd13L }, awards.Objects.OfType<TCreatePlayerAward>()
                    .Where(award => award.medalId.GetBaseGUID().Equals(new BLBaseGUID(0L, 0xd41L)) && award.comment == "Well played")
                    .Select(award => award.playerId.GetBaseGUID().Low).OrderBy(id => id));

                ExplorerDescriptor opened = null;
                // Records the explorer only when it opens for the expected player GUID; any other
                // opening resets the value to null, so the last opening decides.
                Action<ExplorerDescriptor, BLGUID> opening = (explorer, guid) => opened = guid.Equals(new BLBaseGUID(0L, 0xd12L)) ? explorer : null;
                // ExplorerRegistry is a shared singleton, so the handler is removed straight after
                // the default action runs.
                ExplorerRegistry.Instance.ExplorerOpening += opening;
                list.Select(list.Rows.Where(row => Login(list, row) == "boris"));
                // The default action on the row left out earlier must open a PlayerExplorer for
                // that player.
                list.RunDefaultAction();
                ExplorerRegistry.Instance.ExplorerOpening -= opening;
                Assert.Equal("PlayerExplorer", opened?.Id);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Affiliate_mailing_list_shows_the_affiliates_and_sends_the_chosen_template()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext list = await Open(manager, admin, "Affiliate mailing list");
                // The affiliate row is found by its Affiliate cell text.
                BLBase north = list.Rows.Single(row => ReportCells.Cell(list, row, "Affiliate").ToString() == "north-partner");
                // Cells are compared as boxed objects with Equals, so the count must be written
                // 40L; an int 40 would not equal a boxed long.
                Assert.Equal(new object[] { "nora@example.com", 40L, true }, new[] { "Email", "RefferedPlayers", "Selection" }.Select(column => ReportCells.Cell(list, north, column)));

                // No offered list is kept; the single pick is the template, and one confirmation
                // box is expected.
                Assert.Equal(new[] { "The mailing has been sent." },
                    Run(list, new[] { north }, ReportSteps.Action(list, "Send mail to affiliates"), null, null, "Partner news"));
                // The template chosen is checked in the affiliate filter's own transport type.
                var sent = (TWmMailingListFilter)list.CurrentFilter.GetTransport();
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 0xe714L), sent.letterTemplate.GetBaseGUID());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Mass_bonus_list_gives_the_chosen_code_to_the_list_and_to_the_highlighted_players()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext list = await Open(manager, admin, "Mass bonus list");
                // The list must hold exactly one row.
                BLBase anna = Assert.Single(list.Rows);
                Assert.Equal("anna", Login(list, anna));
                var sent = (TBonusListFilter)list.CurrentFilter.GetTransport();
                // The transport leaves hasDeposits null.
                Assert.Null(sent.hasDeposits);

                var offered = new List<string>();
                // Two dialogs in turn: the template, then the bonus code. "Spring" is typed into
                // each dialog that has a Text control.
                Assert.Equal(new[] { "The mailing has been sent." },
                    Run(list, new[] { anna }, ReportSteps.Action(list, "Give bonus and send mail to players"), "Spring", offered, "Weekly news", "SPRING10"));
                Assert.Contains("Weekly news", offered);
                // Give a bonus needs only the code dialog and confirms with its own message.
                Assert.Equal(new[] { "The bonus has been given." }, Run(list, new[] { anna }, ReportSteps.Action(list, "Give a bonus"), "Spring", null, "SPRING10"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
