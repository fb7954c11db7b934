/*
 * Opens an explorer the way the tree opens it and walks its tree depth-first. Each report is
 * opened under its parent report, with all the rows of that report selected, so the reports below
 * it load for every row. Every visible text cell is then read through its column's formatter.
 * Cells that throw, or whose text starts with a Com.Torsatra. or System. type name, are gathered
 * into one list, so a single run names every bad cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    /// <summary>
    /// Every report of an explorer's tree, opened as the tree opens it (a report below another for
    /// all the rows of that one), shows each visible cell of its rows as its column formats it.
    /// </summary>
    public class ExplorerReportCellsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ExplorerReportCellsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Theory]
        [InlineData(MainViewModel.SERVER_EXPLORER_ID, null)]
        [InlineData("PlayerExplorer", "00000000000000000000000000005a21")]
        public async Task No_visible_cell_of_the_explorers_reports_throws_or_shows_a_class_name(string explorerId, string rootId)
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // The server explorer opens without a root; the player explorer is rooted at the given
            // id.
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer(explorerId),
                server, rootId == null ? null : new BLGUID(new BLBaseGUID(rootId), server));
            var wrong = new List<string>();
            await ReadCells(manager, explorer, explorer.Tree, explorerId, wrong);
            // The explorer is closed and the session logged out before the assertion, so a list of
            // failures does not leave them open.
            manager.CloseExplorer(explorer);
            await ServerManager.Instance.Logout(server);
            // The failure message lists every problem found, one per line.
            Assert.True(wrong.Count == 0, string.Join(Environment.NewLine, wrong));
        }

        private static async Task ReadCells(ControllersManager manager, ExplorerContext explorer, IEnumerable<ExplorerTreeNode> nodes, string path, List<string> wrong)
        {
            foreach (ExplorerTreeNode node in nodes)
            {
                string at = path + " > " + node.Title;
                // A node without a report is not read, but its children are still walked.
                if (node.Report != null)
                {
                    ReportContext report = await manager.OpenReport(node.Report, explorer, node.ParentReport);
                    // Selecting every row makes the reports opened below this one cover all of its
                    // rows.
                    report.Select(report.Rows);
                    // Images and sparklines are drawn, not written.
                    foreach (ReportProperty column in report.Columns.Where(column => column.Visible && column.Property.PropertyType != typeof(ImageData)
                        && (column.Descriptor == null || !column.Descriptor.View.HasFlag(PropertyView.Sparkline))))
                        foreach (BLBase row in report.Rows)
                        {
                            try
                            {
                                // A null display value counts as empty text.
                                string text = column.GetDisplayValue(row)?.ToString() ?? "";
                                // Text starting with a namespace means a type name was printed
                                // where a value should be.
                                if (text.StartsWith("Com.Torsatra.") || text.StartsWith("System."))
                                    wrong.Add(at + ", column " + column.Caption + ": " + text);
                            }
                            catch (Exception e)
                            {
                                // GetBaseException reaches past wrapper exceptions, so the
                                // recorded type and message are those of the real cause.
                                wrong.Add(at + ", column " + column.Caption + ": " + e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
                            }
                        }
                }
                // The child's path extends this node's path, for example "PlayerExplorer >
                // Deposits > Limits".
                await ReadCells(manager, explorer, node.Children, at, wrong);
            }
        }
    }
}
