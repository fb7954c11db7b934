/*
 * Checks that cells formatted by value descriptors read as the grid displays them: promotion
 * limits, a deposit's player attributes, and the referring info of an agent's referred players.
 * Each report is opened through a controllers manager, from a server explorer node or from an
 * agent explorer's Referring tree, and each cell is read through its column's display value. The
 * admin session is logged out in finally even when an assertion fails.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    /// <summary>
    /// Cells whose value type only a value descriptor formats (server texts, player attributes,
    /// referring info), read through the report's column as the grid shows them, against the
    /// server stand-in.
    /// </summary>
    public class ValueDescriptorsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ValueDescriptorsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The column is looked up by name, so a missing or duplicate name throws from Single. The
        /// display value is returned, not the raw value.
        /// </summary>
        private static object Shown(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row);

        [Fact]
        public async Task Promotion_limits_deposit_player_attributes_and_referring_info_are_shown_as_text()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext promotions = await ReportSteps.OpenServerExplorerReport(manager, admin, "Promotions", "Promotions");
                BLBase spring = promotions.Rows.Single(row => (string)Shown(promotions, row, "Name") == "Spring deposit");
                // Limit lines are joined with "<br>", and each amount carries its currency code.
                Assert.Equal("Min deposit: 20 EUR<br>Max bonus: 100 EUR", Shown(promotions, spring, "Limits"));

                ReportContext deposits = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Deposits");
                // Player attributes are joined with a comma and a space. The deposits report must
                // hold exactly one row.
                Assert.Equal("VIP, High roller", Shown(deposits, Assert.Single(deposits.Rows), "PlayerAttributes"));

                ExplorerContext agent = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin,
                    new BLGUID(new BLBaseGUID("00000000000000000000000000000701"), admin));
                ReportContext referred = await manager.OpenReport(
                    agent.Tree.Single(n => n.Title == "Referring").Children.Single(n => n.Title == "Referred players").Report, agent);
                // The expected time is converted to local time through TimeZoneManager and
                // formatted day first with seconds. The initiator follows it on a new line.
                string date = TimeZoneManager.Instance.GetLocal(new DateTime(2026, 11, 3, 10, 0, 0)).ToString("dd.MM.yyyy HH:mm:ss");
                Assert.Equal(date + Environment.NewLine + "Initiator: admin", Shown(referred, referred.Rows.First(), "ReferringInfo"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
