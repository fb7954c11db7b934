/*
 * Checks when the promotion-usage Approve action and the tamper-token actions are enabled,
 * disabled or hidden for a given selection. It also checks that a token's comments reach the
 * server. Open logs in and opens a Server Explorer report by folder path, and returns both so the
 * test can log out in finally. Text reads a column's display value. Prompts are answered by a
 * WinForms timer that finds them by window title while the action runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// Rules of the promotion usage approval and the tamper token actions, their reports opened
    /// from the Server Explorer's tree against the server stand-in (its data file holds four
    /// usages and two tamper tokens).
    /// </summary>
    public class PromotionUsageAndTamperTokenRulesTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PromotionUsageAndTamperTokenRulesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Uses the display value, as shown on screen; a null display value gives null.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        /// <summary>
        /// Returns the server as well as the report, because the caller needs it to log out.
        /// </summary>
        private async Task<(ReportContext, IServer)> Open(params string[] path)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            return (await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, path), admin);
        }

        [Fact]
        public async Task Approving_a_usage_is_offered_for_peer_to_peer_usages_awaiting_approval_of_enabled_players()
        {
            (ReportContext report, IServer admin) = await Open("Promotions", "Promotion usages");
            try
            {
                // The Approve action is the only entry in the action tree.
                var approve = (IAction)report.Descriptor.ActionTree.Single();
                ActionState StateFor(params string[] logins)
                {
                    // Highlights every row whose login is among those given.
                    report.Select(report.Rows.Where(row => logins.Contains(Text(report, row, "PlayerLogin"))).ToList());
                    return report.GetActionState(approve);
                }
                Assert.Equal(ActionState.Enabled, StateFor("alice"));
                // A manual bonus is no peer-to-peer promotion: the action is not offered at all.
                Assert.Equal(ActionState.Hidden, StateFor("bob"));
                Assert.Equal(ActionState.Disabled, StateFor("carol"));
                // Awaiting approval, but the player is deleted.
                Assert.Equal(ActionState.Disabled, StateFor("gone"));
                // With one eligible row among hidden and disabled cases, the action is still
                // enabled.
                Assert.Equal(ActionState.Enabled, StateFor("gone", "bob", "alice"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task A_tamper_token_is_renewed_while_active_and_its_comment_edited_in_any_status_with_the_comment_typed()
        {
            (ReportContext report, IServer admin) = await Open("Tools", "Tamper tokens");
            try
            {
                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                // The active token is found by its Status text; the only other row is the closed
                // one, so exactly two rows are expected.
                BLBase active = report.Rows.Single(row => Text(report, row, "Status") == "Active");
                BLBase closed = report.Rows.Single(row => row != active);
                report.Select(new[] { closed });
                // For the closed token, Renew is disabled while comment editing stays enabled.
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Renew token")));
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Edit comment")));

                // Runs the action on the row, typing the comment into its prompt, which starts
                // from the token's own comment; gives the message boxes shown after the answer.
                List<string> Run(string caption, BLBase row, string prompt, string shown, string typed)
                {
                    List<string> boxes = null;
                    UiSteps.OnUiThread(() =>
                    {
                        // The prompt is polled for by its title every 50 ms.
                        var timer = new Timer { Interval = 50 };
                        timer.Tick += (sender, args) =>
                        {
                            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Text == prompt);
                            if (form == null)
                                return;
                            // The timer stops first, so the prompt is filled in and confirmed only
                            // once.
                            timer.Stop();
                            Assert.Equal(shown, form.Controls.Find("Comment", true).Single().Text);
                            form.Controls.Find("Comment", true).Single().Text = typed;
                            ((Button)form.Controls.Find("OK", true).Single()).PerformClick();
                        };
                        timer.Start();
                        // Message-box answering is set up before the action runs and is read only
                        // after it.
                        boxes = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                        report.Select(new[] { row });
                        report.RunAction(Action(caption));
                        timer.Dispose();
                        // Only Edit comment waits for a message box; the Renew path does not wait
                        // for one.
                        if (caption == "Edit comment")
                            UiSteps.PumpUntil(() => boxes.Count > 0);
                    });
                    return boxes;
                }

                // The active token's prompt starts from the comment "first".
                Run("Renew token", active, "Renew token", "first", "renewed");
                // The closed token's prompt starts empty, and one confirmation box is expected.
                Assert.Equal(new[] { "Edit Comment for Token: done." }, Run("Edit comment", closed, "Edit Comment for Token", "", "checked"));
                // Comments are sorted before comparing, so the row order after reload does not
                // matter.
                await ReportSteps.ReloadUntil(report, () => report.Rows.Select(row => Text(report, row, "Comment")).OrderBy(text => text).SequenceEqual(new[] { "checked", "renewed" }));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
