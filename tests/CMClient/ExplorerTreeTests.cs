/*
 * Builds explorer trees and opens reports through ControllersManager against the fixture's game
 * server, logged in either as the admin login or as "support". Each test logs in, works on a new
 * manager or on the shared ControllersManager.Instance, and logs out in finally so that no session
 * outlives the test. The nested descriptors form a small explorer whose folders depend on features
 * and permissions, which shows what ExplorerTreeNode.Build keeps. Reports are opened inside an
 * opened explorer, and closing that explorer closes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Reports.Framework;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.CMClient
{
    /// <summary>
    /// The explorer tree as the main window shows it, and the reports opened from it, against the
    /// server stand-in: "admin" holds the campaigns' permission, "support" holds none.
    /// </summary>
    public class ExplorerTreeTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// IClassFixture gives every test of this class the same fixture instance, and through it
        /// the same server Url.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public ExplorerTreeTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Tree_shows_the_nodes_whose_features_and_permissions_the_admin_has()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            IServer support = await ServerManager.Instance.Login(gameServer.Url, "support", "support");
            try
            {
                // Build drops whatever the login may not see. HiddenFolder needs a feature the
                // server lacks, "Nobody's" holds only a report under a permission no one holds,
                // and inside Shop only the plain CampaignDescriptor remains.
                IReadOnlyList<ExplorerTreeNode> tree = ExplorerTreeNode.Build(new TestExplorer(), admin);

                Assert.Equal(new[] { "Shop", "Campaigns" }, tree.Select(node => node.Title));
                Assert.Equal(new[] { "Campaigns" }, tree[0].Children.Select(node => node.Title));
                // A folder node carries no report of its own, while a leaf at the top level
                // carries its descriptor.
                Assert.Null(tree[0].Report);
                Assert.IsType<CampaignDescriptor>(tree[1].Report);
                // With no permissions, no node remains, not even a folder.
                Assert.Empty(ExplorerTreeNode.Build(new TestExplorer(), support));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
                await ServerManager.Instance.Logout(support);
            }
        }

        [Fact]
        public async Task Report_below_another_is_for_the_row_selected_in_it_and_needs_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // The hands report is the only child of Tables history, and ParentReport links it
                // to the tables report above it.
                ExplorerTreeNode tables = explorer.Tree.Single(node => node.Title == "Poker games").Children.Single(node => node.Title == "Tables history");
                ExplorerTreeNode hands = tables.Children.Single();
                Assert.Same(tables.Report, hands.ParentReport);

                // Opened under its parent with no row selected there, the hands report's filter
                // cannot be applied, so the report needs a parent row.
                ReportContext unbound = await manager.OpenReport(hands.Report, explorer, hands.ParentReport);
                Assert.False(unbound.CurrentFilter.IsAppliable());

                ReportContext tablesReport = await manager.OpenReport(tables.Report, explorer);
                BLBase oak = Assert.Single(tablesReport.Rows);
                // The single table row is selected before the child opens. The child's transport
                // filter then carries that row's GUID as tableId, and the child loads rows for
                // that table.
                tablesReport.Select(new[] { oak });
                ReportContext handsReport = await manager.OpenReport(hands.Report, explorer, hands.ParentReport);
                var sent = (TPokerHandFilter)handsReport.GetTransportFilter();
                Assert.Equal(oak.Guid, new BLBaseGUID(sent.tableId.value));
                Assert.NotEmpty(handsReport.Rows);
                manager.CloseExplorer(explorer);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Server_Explorer_lists_its_folders_in_order_and_shows_an_admin_without_permissions_none()
        {
            ExplorerDescriptor serverExplorer = ExplorerRegistry.Instance.GetExplorer(MainViewModel.SERVER_EXPLORER_ID);
            string[] folders = { "Affiliates", "Agents", "Bots", "Cashier", "Casino games", "Player awards", "Players", "Poker games", "Promotions", "Remote systems", "Requested reports", "Rummy games", "Shop", "Tools" };
            // The Server Explorer taken from the shared registry.
            List<string> titles = serverExplorer.ReportTree.Select(item => item.Title).ToList();

            Assert.NotEmpty(titles);
            // Filtering the fixed list by the actual titles must give back the titles themselves.
            // So every title must be in the list, must appear at most once and must follow the
            // list's alphabetical order; an unknown folder changes the count and fails the check.
            Assert.Equal(folders.Where(titles.Contains), titles);
            IServer support = await ServerManager.Instance.Login(gameServer.Url, "support", "support");
            try
            {
                // Even the full Server Explorer yields no node for a login without permissions.
                Assert.Empty(ExplorerTreeNode.Build(serverExplorer, support));
            }
            finally
            {
                await ServerManager.Instance.Logout(support);
            }
        }

        [Fact]
        public async Task Report_opened_from_the_tree_loads_its_rows_is_refused_without_permission_and_closes_with_its_explorer()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            IServer support = await ServerManager.Instance.Login(gameServer.Url, "support", "support");
            AllDictionaries.Instance.GetDictionaries(admin).SetDictionary("DYID_CAMPAIGN_TYPE", new GUIDDictionary());
            AllDictionaries.Instance.GetDictionaries(support).SetDictionary("DYID_CAMPAIGN_TYPE", new GUIDDictionary());
            var manager = new ControllersManager();
            try
            {
                // A campaign is stored first through a direct service call, so the report has a
                // row named "autumn" to find.
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_CAMPAIGN, admin,
                    new object[] { new TCampaign { name = "autumn", url = "http://autumn" } }, null);
                ExplorerContext explorer = await manager.OpenExplorer(new TestExplorer(), admin, null);

                // Tree[1] is the top-level Campaigns leaf, as the first test shows.
                ReportContext report = await manager.OpenReport(explorer.Tree[1].Report, explorer);

                Assert.Same(explorer, Assert.Single(manager.Explorers));
                Assert.Same(report, Assert.Single(manager.Controllers));
                Assert.Contains(report.Rows, row => ((CampaignRow)row).Name == "autumn");
                ExplorerContext supportExplorer = await manager.OpenExplorer(new TestExplorer(), support, null);
                // Opening a report for the support session throws TorsatraException and leaves
                // Controllers unchanged, so a refused open registers nothing.
                await Assert.ThrowsAsync<TorsatraException>(() => manager.OpenReport(new CampaignDescriptor(), supportExplorer));
                Assert.Single(manager.Controllers);
                // Closing the admin's explorer also removes its report from Controllers, while the
                // support explorer stays open.
                manager.CloseExplorer(explorer);
                Assert.Same(supportExplorer, Assert.Single(manager.Explorers));
                Assert.Empty(manager.Controllers);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
                await ServerManager.Instance.Logout(support);
            }
        }

        [Fact]
        public async Task Explorer_opened_by_its_Id_for_an_object_is_shown_by_the_program()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The registry's OpenExplorer is given no manager, and the explorer it opens appears
            // in the shared ControllersManager.Instance. The test therefore closes it there,
            // leaving the shared list as it was.
            ControllersManager manager = ControllersManager.Instance;
            try
            {
                var id = new BLGUID(new BLBaseGUID(7L, 7L), admin);
                ExplorerRegistry.Instance.OpenExplorer(MainViewModel.SERVER_EXPLORER_ID, id);

                ExplorerContext explorer = Assert.Single(manager.Explorers, opened => opened.RootId == id);
                Assert.Same(ExplorerRegistry.Instance.GetExplorer(MainViewModel.SERVER_EXPLORER_ID), explorer.Descriptor);
                Assert.Same(admin, explorer.Server);
                // An explorer Id that is not registered throws TorsatraException.
                Assert.Throws<TorsatraException>(() => ExplorerRegistry.Instance.OpenExplorer("NoSuchExplorer", id));
                manager.CloseExplorer(explorer);
                Assert.DoesNotContain(explorer, manager.Explorers);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Explorer_opened_for_an_object_loads_its_root_report_limited_to_that_object()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                var player = new BLGUID(new BLBaseGUID(0L, 77L), admin);

                // Opening an explorer for an object opens its root report at once, with a
                // GUID-list filter holding only that object's id. The first loaded row, or null if
                // there is none, becomes RootObject.
                ExplorerContext explorer = await manager.OpenExplorer(new PlayerTestExplorer(), admin, player);

                ReportContext root = Assert.Single(manager.Controllers);
                Assert.IsType<PlayerSummary>(root.Descriptor);
                Assert.Equal(new BLBaseGUID[] { player }, ((IGUIDListFilter)root.CurrentFilter).Ids);
                Assert.Same(root.Rows.FirstOrDefault(), explorer.RootObject);
                Assert.Equal(player, explorer.RootId);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        private class PlayerTestExplorer : ExplorerDescriptor
        {
            public override string Id => "PlayerTestExplorer";
            public override string Name => "Player Test Explorer";
            public override string ShortName => "PTE";
            public override ReportDescriptor RootReport => new PlayerSummary();
        }

        /// <summary>
        /// The Player Explorer's root report under a permission that "admin" holds.
        /// </summary>
        private class PlayerSummary : PlayerSummaryInfoDescriptor
        {
            public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Deposits (Server Explorer)");
        }

        private class TestExplorer : ExplorerDescriptor
        {
            public override string Id => "TestExplorer";
            public override string Name => "Test Explorer";
            public override string ShortName => "TE";

            /// <summary>
            /// A new array is built on every read, so each Build sees new descriptor instances.
            /// Build keeps the order Shop, Hidden, Nobody's, Campaigns among the nodes that remain.
            /// </summary>
            public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
            {
                new ShopFolder(), new HiddenFolder(), new ReportFolder("Nobody's", new NobodysCampaigns()), new CampaignDescriptor()
            };
        }

        /// <summary>
        /// The folder exists only while the session has the SHOP feature, which the admin's login
        /// has.
        /// </summary>
        [Feature(FeatureKeys.SHOP)]
        private class ShopFolder : ReportFolder
        {
            public ShopFolder() : base("Shop", new CampaignDescriptor(), new NobodysCampaigns()) { }
        }

        /// <summary>
        /// The server stand-in has no HIDDEN_REPORTS feature.
        /// </summary>
        [Feature(FeatureKeys.HIDDEN_REPORTS)]
        private class HiddenFolder : ReportFolder
        {
            public HiddenFolder() : base("Hidden", new CampaignDescriptor()) { }
        }

        private class NobodysCampaigns : CampaignDescriptor
        {
            /// <summary>
            /// No login holds this permission, so this report is always left out, and so is any
            /// folder holding only it.
            /// </summary>
            public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Permission that nobody holds");
        }
    }
}
