/*
 * Drives the Cashier "Game bonuses" report from opening it in the tree onward. It checks the
 * transport of the status filter, the amounts shown for each status and which actions each row
 * enables. It then runs the games filter, exchange and delete actions on the UI thread, with their
 * windows answered by code. SimplifiedServiceCall.ObjectsChanged is listened to while the exchange
 * runs, a timer fills in the exchange's comment dialog, and UiSteps.AnswerMessageBoxes confirms
 * the delete. Finally the report is reloaded until the deleted row is gone.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The Cashier folder's game bonuses against the server stand-in (its data file holds an active
    /// bonus of alice's with a games filter, and an expired one).
    /// </summary>
    public class GameBonusTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by all tests of the class as an xunit class fixture.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public GameBonusTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The list sends the chosen statuses; an active bonus shows what is left of it, another
        /// what was used, each with the part in play. Exchange is offered for active bonuses only
        /// and sent with a comment, the games filter for a bonus that has one, which opens it
        /// read-only; a deleted bonus leaves the list.
        /// </summary>
        [Fact]
        public async Task Game_bonuses_show_their_amounts_and_games_filter_and_are_exchanged_and_deleted()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "Game bonuses");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                // The filter's type is not known here, so its Status selector and GetTransport are
                // reached through reflection; selecting one status must send exactly that one.
                object filter = report.CurrentFilter;
                ((ListSelector)filter.GetType().GetProperty("Status").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 1L));
                var sent = (TGameBonusListFilter)filter.GetType().GetMethod("GetTransport").Invoke(filter, null);
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 1L), Assert.Single(sent.statuses).GetBaseGUID());

                // The rows were loaded when the report opened; no reload has applied the status
                // just selected.
                Assert.Equal(2, report.Rows.Count);
                BLBase active = report.Rows.Single(row => Cell(report, row, "StatusString").ToString() == "Active");
                BLBase expired = report.Rows.Single(row => Cell(report, row, "StatusString").ToString() == "Expired");
                // Each amount shows as "amount (part in play)", both formatted with "n2" in the
                // current culture, so the expected text is built with the same formatting instead
                // of a fixed string.
                Assert.Equal(15m.ToString("n2") + " (" + 2m.ToString("n2") + ")", Cell(report, active, "GameBonusAmount").ToString());
                Assert.Equal(20m.ToString("n2") + " (" + 2m.ToString("n2") + ")", Cell(report, expired, "GameBonusAmount").ToString());

                // Finds an action by caption in the descriptor's action tree; Single throws on a
                // missing or doubled caption.
                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                // Action state follows the selection: neither action is enabled for the expired
                // bonus.
                report.Select(new[] { expired });
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Exchange game bonus")));
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Open games filter")));
                report.Select(new[] { active });
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Exchange game bonus")));
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Open games filter")));

                var shown = new List<string>();
                var changed = new List<ObjectsChangedEventArgs>();
                // Kept in a variable so that the same delegate can be removed from the static
                // event after the UI steps.
                System.EventHandler<ObjectsChangedEventArgs> onChanged = (sender, args) => changed.Add(args);
                SimplifiedServiceCall.ObjectsChanged += onChanged;
                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(Action("Open games filter"));
                    // PumpUntil keeps pumping messages until the rule window titled "Slots only"
                    // opens.
                    UiSteps.PumpUntil(() => Application.OpenForms.Cast<Form>().Any(form => form.Text == "Slots only"));
                    Form rule = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Slots only");
                    object shownRule = rule.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    shown.Add((string)shownRule.GetType().GetProperty("RuleCode").GetValue(shownRule));
                    // The rule window has no Save button, which is what makes it read-only.
                    Assert.DoesNotContain(rule.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>(), button => button.Text == "Save");
                    rule.Close();
                    // Mono's property grid leaves painted parts to the finalizer: they are finalized
                    // here, while the display is still open, not when the test domain unloads.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();

                    // The exchange is sent with the comment given.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (sender, args) =>
                    {
                        foreach (MemoEditForm form in Application.OpenForms.OfType<MemoEditForm>().Where(form => form.DialogResult == DialogResult.None).ToList())
                        {
                            shown.Add(form.Text);
                            form.MemoText = "Asked by the player";
                            // Setting DialogResult on a modal form closes it and returns that
                            // result to the code that opened it.
                            form.DialogResult = DialogResult.OK;
                        }
                    };
                    timer.Start();
                    report.RunAction(Action("Exchange game bonus"));
                    // One change notice means the exchange has reached the server.
                    UiSteps.PumpUntil(() => changed.Count == 1);
                    timer.Dispose();

                    // Registered before the delete so its confirmation question is answered Yes;
                    // the returned list collects the question texts.
                    List<string> questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    report.Select(new[] { expired });
                    report.RunAction(Action("Delete game bonus"));
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                SimplifiedServiceCall.ObjectsChanged -= onChanged;
                Assert.Equal(new[] { "game.category == 'slots'", "Exchange game bonus" }, shown);
                // The single change notice lists the active bonus's type among the changed types.
                Assert.Contains(active.GetType(), Assert.Single(changed).Types);
                // The delete's effect may reach the list late, so the report is reloaded until at
                // most one row is left or five seconds pass.
                Stopwatch watch = Stopwatch.StartNew();
                do
                    await report.LoadAsync();
                while (report.Rows.Count > 1 && watch.ElapsedMilliseconds < 5000);
                Assert.Same(active.GetType(), Assert.Single(report.Rows).GetType());
                // The row left is the active bonus; the expired one was deleted.
                Assert.Equal("Active", Cell(report, report.Rows[0], "StatusString").ToString());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
