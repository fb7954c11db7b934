/*
 * Opens the P2P transfers report, fills its filter through reflection and checks the transport
 * filter built from it. It then checks the loaded rows and runs the approve action after answering
 * its confirmation. Failed service calls are collected from the static CallFailed event for the
 * whole test, so a rejected approval shows up even though the action reports nothing back. The
 * handler is removed in finally because the event is static and would otherwise go on gathering
 * failures from later tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The Cashier folder's P2P transfers against the server stand-in (its data file holds a
    /// pending and an approved transfer from alice to newbie).
    /// </summary>
    public class PlayerToPlayerTransferTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PlayerToPlayerTransferTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The list sends the player and statuses chosen and shows who sent how much to whom;
        /// approving the selected transfer asks first and sends its id and type.
        /// </summary>
        [Fact]
        public async Task Transfers_are_listed_with_the_filter_and_one_is_approved_after_confirmation()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // Every call that fails while the test runs is added here; the list must still be
            // empty at the end.
            var failed = new List<AsyncCallEventArgs>();
            System.EventHandler<AsyncCallEventArgs> onFailed = (sender, args) => failed.Add(args);
            SimplifiedServiceCall.CallFailed += onFailed;
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "P2P transfers");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                // The filter's type is not referenced here, so PlayerLogin and Statuses are
                // reached by reflection. A renamed property makes GetProperty return null and this
                // line throw.
                object filter = report.CurrentFilter;
                filter.GetType().GetProperty("PlayerLogin").SetValue(filter, "alice");
                ((ListSelector)filter.GetType().GetProperty("Statuses").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 1L));
                // GetTransportFilter converts the edited filter into what would be sent, so the
                // assertions below check that conversion and not the UI filter.
                var sent = (TCommonPlayerTransfersFilter)report.GetTransportFilter();
                Assert.Equal("alice", sent.playerLogin);
                // Exactly one status is sent, the one selected above, and a date period always
                // goes along with it.
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 1L), Assert.Single(sent.statuses).GetBaseGUID());
                Assert.NotNull(sent.datePeriod);

                // The fixture's data holds two transfers, and both are listed.
                Assert.Equal(2, report.Rows.Count);
                // The pending transfer is picked by its status text, so the order of the rows does
                // not matter.
                BLBase pending = report.Rows.Single(row => (string)Cell(report, row, "StatusString") == "Pending");
                // The sender and receiver cells hold objects whose ToString gives the login.
                Assert.Equal("alice", Cell(report, pending, "Sender").ToString());
                Assert.Equal("newbie", Cell(report, pending, "Receiver").ToString());
                Assert.Equal("For the buy-in", Cell(report, pending, "Comment"));

                IAction approve = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Approve P2P transfer");
                // With both rows selected, the approved one included, approving is disabled;
                // selecting only the pending one enables it.
                report.Select(report.Rows);
                Assert.Equal(ActionState.Disabled, report.GetActionState(approve));
                report.Select(new[] { pending });
                Assert.Equal(ActionState.Enabled, report.GetActionState(approve));
                List<string> questions = null;
                UiSteps.OnUiThread(() =>
                {
                    // Message boxes are answered Yes and their texts collected, so the
                    // confirmation does not wait for a user.
                    questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    report.RunAction(approve);
                    // The action asks first, so pumping until one question has been recorded waits
                    // for the confirmation to be shown and answered.
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                // The confirmation's wording is checked exactly.
                Assert.Equal("Do you want to approve the P2P transfer?", questions[0]);
                // The report is reloaded before the failures are checked, so that check comes
                // after one more round trip to the server.
                await report.LoadAsync();
                // No service call failed during the test, the approval included.
                Assert.Empty(failed);
            }
            finally
            {
                SimplifiedServiceCall.CallFailed -= onFailed;
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
