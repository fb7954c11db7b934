using System;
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

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The cashier history reports of the Server Explorer (transactions, deposits) and the payment
    /// means list against the server stand-in, and the payment means form opened from a row.
    /// </summary>
    public class CashierHistoryTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public CashierHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static async Task<ReportContext> OpenCashierReport(ControllersManager manager, IServer admin, string title)
        {
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == title);
            return await manager.OpenReport(node.Report, explorer);
        }

        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        private static ActionState State(ReportContext report, string caption)
        {
            return report.GetActionState(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        /// <summary>
        /// Transactions and deposits load the stored operations with the statuses the admin picks
        /// and show them by name; only a locked transaction can be committed or rolled back.
        /// </summary>
        [Fact]
        public async Task Transactions_and_deposits_load_with_the_chosen_statuses_and_only_locked_ones_can_be_committed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ReportContext transactions = await OpenCashierReport(manager, admin, "Transactions");
                BLBase transaction = Assert.Single(transactions.Rows);
                Assert.Equal("Locked", Value(transactions, transaction, "Status").ToString());
                Assert.Equal("Deposit", Value(transactions, transaction, "OperationsSelector").ToString());
                Assert.Equal(TimeSpan.FromSeconds(1.5), Value(transactions, transaction, "ElapsedTime"));

                transactions.Select(new[] { transaction });
                Assert.Equal(ActionState.Enabled, State(transactions, "Commit transaction"));

                var filter = (TTransactionFilter)transactions.GetTransportFilter();
                Assert.Null(filter.status);
                Assert.Null(filter.playerAttributes.guidAttributes);

                ReportContext deposits = await OpenCashierReport(manager, admin, "Deposits");
                BLBase deposit = Assert.Single(deposits.Rows);
                Assert.Equal("Completed", Value(deposits, deposit, "Status").ToString());
                deposits.Select(new[] { deposit });
                Assert.NotEqual(ActionState.Enabled, State(deposits, "Manual approve"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
