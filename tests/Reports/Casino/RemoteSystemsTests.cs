/*
 * Drives the reports of the Server Explorer's Remote systems folder against the fixture's game
 * server. Each test logs in as admin, opens a fresh explorer through a new ControllersManager and
 * picks a report node by its title. It logs out in a finally block, so a failed assertion still
 * ends the session. Cells and filter fields are read by name through the report's own property
 * descriptors. Steps that open a window switch WindowsFormsSynchronizationContext.AutoInstall off
 * until the window's work is done.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The reports of the Server Explorer's "Remote systems" folder against the server stand-in,
    /// which holds one remote system (North Casino) and two of its activities.
    /// </summary>
    public class RemoteSystemsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public RemoteSystemsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Opens the explorer, finds the single node titled Remote systems and opens the child
        /// whose title matches. Single throws when a title is absent or repeated, so a renamed node
        /// fails here.
        /// </summary>
        private static async Task<ReportContext> OpenReport(ControllersManager manager, IServer admin, string title)
        {
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            ExplorerTreeNode folder = explorer.Tree.Single(node => node.Title == "Remote systems");
            return await manager.OpenReport(folder.Children.Single(node => node.Title == title).Report, explorer);
        }

        /// <summary>
        /// Reads the cell through the report's column named column, so the value is what the grid
        /// column yields rather than the row's raw property.
        /// </summary>
        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        /// <summary>
        /// Reads the filter field's value from CurrentFilter; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Filter<T>(ReportContext report, string field)
        {
            return (T)report.FilterFields.Single(property => property.Name == field).GetValue(report.CurrentFilter);
        }

        [Fact]
        public async Task Activity_history_names_activities_sends_the_chosen_ones_and_links_a_tournament_source_to_its_explorer()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext history = await OpenReport(manager, admin, "Transfers & activities history");
                var activity = Filter<ListSelector>(history, "Activity");
                // Activity offers the two transfer activities in this order, and RemoteSystems
                // offers only the one remote system the server holds.
                Assert.Equal(new[] { "Transfer to remote system", "Transfer from remote system" }, activity.Items.Values);
                Assert.Equal("North Casino", Assert.Single(Filter<ListSelector>(history, "RemoteSystems").Items.Values));
                // Choosing the last key must reach the transport filter as the single activity id
                // (0, 2).
                activity.SelectItems(activity.Items.Keys.Last());
                var sent = (TRemoteActivityHistoryFilter)history.GetTransportFilter();
                Assert.Equal(new BLBaseGUID(0L, 2L), new BLBaseGUID(Assert.Single(sent.activity)));

                await history.LoadAsync();
                // Two rows come back. toNorth is the one whose Activity is the transfer to the
                // remote system and fromNorth is the only other, so a third row makes Single
                // throw.
                BLBase toNorth = history.Rows.Single(row => (string)Value(history, row, "Activity") == "Transfer to remote system");
                BLBase fromNorth = history.Rows.Single(row => row != toNorth);
                Assert.Equal("North Casino", Value(history, toNorth, "RemoteSystem"));
                Assert.Equal("Completed", Value(history, toNorth, "Status").ToString());
                // Once Environment.NewLine sequences are removed, no bare line feed may remain in
                // the comment.
                Assert.DoesNotContain("\n", ((string)Value(history, toNorth, "Comment")).Replace(Environment.NewLine, ""));

                var tournament = (IExplorerLink)Value(history, toNorth, "Source");
                Assert.Equal("Sunday Million", tournament.ToString());
                ExplorerDescriptor opened = null;
                // Records the descriptor only for the guid (0, 0x101) and resets it to null for
                // any other, so an extra opening after the tournament link also fails the Id
                // check.
                Action<ExplorerDescriptor, BLGUID> opening = (explorer, guid) => opened = guid.Equals(new BLBaseGUID(0L, 0x101L)) ? explorer : null;
                ExplorerRegistry.Instance.ExplorerOpening += opening;
                Assert.True(history.OpenLink(tournament));
                // The source of the transfer from the remote system cannot be opened, so OpenLink
                // returns false.
                Assert.False(history.OpenLink(Value(history, fromNorth, "Source")));
                // The handler is detached as soon as both links are tried, since
                // ExplorerRegistry.Instance is shared by the whole process.
                ExplorerRegistry.Instance.ExplorerOpening -= opening;
                Assert.Equal("TournamentExplorer", opened?.Id);
                Assert.Equal(true, fromNorth.GetType().GetProperty("IsBoost").GetValue(fromNorth));
                Assert.Equal(false, toNorth.GetType().GetProperty("SitNgo").GetValue(toNorth));

                // The summary opens with its default filter and returns one row. Its Count of 3
                // comes from the server's data rather than from the two history rows.
                ReportContext summary = await OpenReport(manager, admin, "Transfers & activities summary");
                BLBase total = Assert.Single(summary.Rows);
                Assert.Equal("Transfer to remote system", Value(summary, total, "Activity"));
                Assert.Equal(3, Value(summary, total, "Count"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Remote_system_edited_in_its_window_is_sent_and_shown_with_the_new_login()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext report = await OpenReport(manager, admin, "Remote systems");
                Assert.False(report.Descriptor.VisibleFilter);
                BLBase north = Assert.Single(report.Rows);
                Assert.Equal("north", Value(report, north, "Login"));
                Assert.Equal("Seamless wallet", Value(report, north, "IntegrationType").ToString());

                // Completed by the first RowsChanged after the save; TrySetResult ignores later
                // raises.
                var reloaded = new TaskCompletionSource<bool>();
                report.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
                // With AutoInstall off, creating the window's controls does not install a
                // WindowsFormsSynchronizationContext on this thread. It is switched back on once
                // the wait ends.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                report.Select(new[] { north });
                // The default action opens the edit window before returning, titled with the
                // system's name.
                report.RunDefaultAction();
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "North Casino");
                List<Control> controls = UiSteps.All(window).ToList();
                // The login editor is taken as the control after the Login caption in
                // UiSteps.All's order, so the test depends on that layout.
                controls[controls.IndexOf(controls.Single(control => control.Text == "Login")) + 1].Text = "north-2";
                controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                // Waits up to five seconds for the reload; AutoInstall is restored before the
                // assertion can throw.
                bool answered = reloaded.Task.Wait(5000);
                WindowsFormsSynchronizationContext.AutoInstall = true;
                Assert.True(answered);

                Assert.Equal("north-2", Value(report, Assert.Single(report.Rows), "Login"));
                Assert.Equal("secret", Value(report, report.Rows[0], "Password"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Remote_game_is_disabled_from_its_list_and_a_session_closed_in_its_window_is_sent_with_the_user_s_amounts()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The one game starts enabled. The report's only action is run on it, and
                // ReportSteps.ReloadUntil waits for the row to read disabled.
                ReportContext games = await OpenReport(manager, admin, "Remote games");
                BLBase reels = Assert.Single(games.Rows);
                Assert.Equal(true, Value(games, reels, "Enabled"));
                games.Select(new[] { reels });
                games.RunAction(games.Descriptor.ActionTree.OfType<IAction>().Single());
                await ReportSteps.ReloadUntil(games, () => Equals(false, Value(games, Assert.Single(games.Rows), "Enabled")));

                ReportContext sessions = await OpenReport(manager, admin, "Remote games sessions");
                BLBase session = Assert.Single(sessions.Rows);
                sessions.Select(new[] { session });
                List<IAction> actions = sessions.Descriptor.ActionTree.OfType<IAction>().ToList();
                Assert.Equal(new[] { ActionState.Enabled, ActionState.Enabled }, actions.Select(sessions.GetActionState).ToArray());
                WindowsFormsSynchronizationContext.AutoInstall = false;
                sessions.RunAction(actions[0]);
                // The close window is found as the open form holding a control with the text
                // Reels.
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Controls.Cast<Control>().Any(c => UiSteps.All(c).Any(l => l.Text == "Reels")));
                List<Control> controls = UiSteps.All(window).ToList();
                // Editor returns the control right after the caption with the given text, in
                // UiSteps.All's order.
                Control Editor(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                Assert.Equal("Alice (Alice Archer)", Editor("Player").Text);
                // Commas become dots so the amount compares the same under a decimal-comma
                // culture. Payout moves from 90.00 to 115.00 once Win is set to 55, so the window
                // recalculates it as Win changes.
                Assert.Equal("90.00", Editor("Payout (EUR)").Text.Replace(",", "."));
                ((NumericUpDown)Editor("Win")).Value = 55;
                Assert.Equal("115.00", Editor("Payout (EUR)").Text.Replace(",", "."));
                Editor("Comment").Text = "paid by hand";
                Button ok = controls.OfType<Button>().Single(button => button.Text == "OK");

                // A bonus bet above the bet and above the bonus buy-in is refused with both
                // reasons, and the window stays open for a correction.
                ((NumericUpDown)Editor("Bonus bet")).Value = 45;
                string refusal = null;
                // A WinForms Timer ticks on this thread's message loop, which keeps running while
                // the modal box is open. The tick can therefore read and close the box while the
                // OK click has not yet returned.
                var answer = new Timer { Interval = 50 };
                answer.Tick += (sender, e) =>
                {
                    // Ticks return until the box appears; the first tick that finds it stops the
                    // timer, so the box is answered once.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    answer.Stop();
                    // The text is read from the box's private msgbox_text field. If that field is
                    // absent, refusal stays null and the Contains checks fail.
                    refusal = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box);
                    box.DialogResult = DialogResult.OK;
                };
                answer.Start();
                ok.PerformClick();
                answer.Dispose();
                Assert.Contains("BM Bet must be less than or equal to Bet", refusal);
                Assert.Contains("BM Bet must be less than or equal to BM BuyIn", refusal);
                // With Bonus bet reset to 0, the second OK passes both rules and sends the close.
                Assert.False(window.IsDisposed);
                ((NumericUpDown)Editor("Bonus bet")).Value = 0;
                ok.PerformClick();
                WindowsFormsSynchronizationContext.AutoInstall = true;

                // The stand-in keeps what the close call sends: the session's id, amounts and comment.
                TRemoteGameSession closed = null;
                // The sessions are queried for up to five seconds until the single session carries
                // the new comment. Each query's Single assumes the server holds exactly one
                // session.
                Stopwatch watch = Stopwatch.StartNew();
                while (closed?.comment != "paid by hand" && watch.ElapsedMilliseconds < 5000)
                    closed = (await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_REMOTE_GAME_SESSIONS, admin, new object[] { new TRemoteGameSessionFilter() }, null))
                        .Objects.OfType<TRemoteGameSession>().Single();
                Assert.Equal(session.Guid, new BLBaseGUID(closed.guid));
                // Amounts travel as strings and are parsed with the invariant culture: win is the
                // 55 typed, and bet is the 40 the test never edits.
                Assert.Equal(55m, decimal.Parse(closed.win.value.value, CultureInfo.InvariantCulture));
                Assert.Equal(40m, decimal.Parse(closed.bet.value.value, CultureInfo.InvariantCulture));
                // It keeps what the close does not send (the game, the player): the report reads the session again.
                AsyncCallEventArgs reloaded = await sessions.LoadAsync();
                // A failed load puts the base exception's message into the assertion text.
                Assert.True(reloaded.IsLoaded, reloaded.Error?.GetBaseException().Message);
                Assert.Equal("paid by hand", Value(sessions, Assert.Single(sessions.Rows), "Comment"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

    }
}
