using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Support
{
    /// <summary>
    /// What a user does with reports: open one from the Server Explorer's tree, reload one until
    /// it shows a change, and the Player Explorer's summary row of a player as the server sends it.
    /// </summary>
    internal static class ReportSteps
    {
        /// <summary>
        /// Opens the Server Explorer and the report at the end of the path of node titles; a report
        /// on the way is opened too, with its first row selected, as the user opens one below it.
        /// </summary>
        public static async Task<ReportContext> OpenServerExplorerReport(ControllersManager manager, IServer admin, params string[] path)
        {
            return await OpenReport(manager, await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null), path);
        }

        /// <summary>
        /// Opens the report at the end of the path of node titles in the explorer's tree, as
        /// OpenServerExplorerReport does.
        /// </summary>
        public static async Task<ReportContext> OpenReport(ControllersManager manager, ExplorerContext explorer, params string[] path)
        {
            ExplorerTreeNode node = explorer.Tree.Single(child => child.Title == path[0]);
            foreach (string title in path.Skip(1))
            {
                if (node.Report != null)
                {
                    ReportContext above = await manager.OpenReport(node.Report, explorer, node.ParentReport);
                    above.Select(above.Rows.Take(1));
                }
                node = node.Children.Single(child => child.Title == title);
            }
            return await manager.OpenReport(node.Report, explorer, node.ParentReport);
        }

        /// <summary>
        /// The action of the report's action tree that the user finds by its caption.
        /// </summary>
        public static IAction Action(ReportContext report, string caption) =>
            report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);

        public static async Task ReloadUntil(ReportContext report, Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
                await report.LoadAsync();
            while (!done() && watch.ElapsedMilliseconds < 5000);
            Assert.True(done());
        }

        /// <summary>
        /// The summary row as the server sends it for a registered, active player.
        /// </summary>
        public static BLBase PlayerSummaryRow(ReportContext summary, IServer server, BLBaseGUID id, string login)
        {
            return (BLBase)Activator.CreateInstance(summary.Descriptor.TargetObjectType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[]
                {
                    new TPlayerSummaryInfo
                    {
                        guid = id.CreateTransport(),
                        player = new TPlayer { guid = id.CreateTransport(), login = login, type = new TGuid { value = "1" }, status = new TGuid { value = "1" } }
                    },
                    server
                }, null);
        }
    }
}
