/*
 * Exercises the report grid framework end to end against the fixture's game server, using a
 * campaign descriptor. It covers loading rows with the current filter, building the filter and its
 * transport from field attributes, column order and formatting, money formatting per logged-in
 * server, actions and explorer links, and refreshing rows after server-side changes. Login
 * registers a campaign type dictionary on the logged-in server before any report is created,
 * because the filter's type selectors read their items from that dictionary. Store writes
 * campaigns through the same service call that later tests use to change them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    public class ReportFrameworkTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// These are two campaign types keyed by fixed GUIDs. Login registers them under readable
        /// names, and the filter assertions select and compare them by these keys.
        /// </summary>
        private static readonly BLBaseGUID Referral = new BLBaseGUID(1L, 1L);
        private static readonly BLBaseGUID Revenue = new BLBaseGUID(1L, 2L);

        private readonly GameServerFixture server;

        public ReportFrameworkTests(GameServerFixture server)
        {
            this.server = server;
        }

        private async Task<IServer> Login(string login = GameServerFixture.AdminLogin, string password = GameServerFixture.AdminPassword)
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, login, password);
            var types = new GUIDDictionary { { Referral, "Referral" }, { Revenue, "Revenue share" } };
            // This dictionary is set after login and before any report is built, so the campaign
            // filter's selectors find exactly these two types as their items.
            AllDictionaries.Instance.GetDictionaries(logged).SetDictionary("DYID_CAMPAIGN_TYPE", types);
            return logged;
        }

        private static async Task Store(IServer logged, params string[] names)
        {
            // The calls are awaited one after another, so the names are stored in the given order.
            // Each url is derived from its name.
            foreach (string name in names)
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_CAMPAIGN, logged,
                    new object[] { new TCampaign { name = name, url = "http://" + name } }, null);
        }

        [Fact]
        public async Task Report_LoadsRowsFromServer_WithItsFilter()
        {
            IServer logged = await Login();
            await Store(logged, "spring", "summer");
            var report = new ReportGridContext(new CampaignDescriptor(), logged);
            ((CampaignFilter)report.CurrentFilter).Types.SelectItems(Revenue);

            AsyncCallEventArgs args = await report.LoadAsync();

            Assert.True(args.IsLoaded);
            Assert.True(report.IsAllowed);
            Assert.Contains("Player", AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", logged).Values);
            // Rows are checked as a superset because the class fixture shares one server across
            // tests, which may already hold other campaigns.
            Assert.Subset(report.Rows.Cast<CampaignRow>().Select(row => row.Name).ToHashSet(), new[] { "spring", "summer" }.ToHashSet());
            // Every loaded row keeps the server it was loaded from.
            Assert.All(report.Rows, row => Assert.Same(logged, row.Server));
            Assert.NotNull(report.Rows[0].Guid);
        }

        [Fact]
        public async Task Filter_GetsSelectorsFromFieldAttributes_IsLimitedToTheRootObject_AndPagesItsTransport()
        {
            IServer logged = await Login();
            var report = new ReportGridContext(new CampaignDescriptor(), logged);
            var filter = (CampaignFilter)report.CurrentFilter;

            // Selector items keep the dictionary's insertion order, and MainType shows the first
            // item as its current text.
            Assert.Equal(new[] { Referral, Revenue }, filter.Types.Items.Keys);
            Assert.Equal("Referral", filter.MainType.GetCurrentItemText);
            Assert.Equal("Not referred", new BooleanSelector(filter.Referred.EnabledMessage, filter.Referred.DisabledMessage) { Selected = false }.ToString());
            // With nothing selected, the transport filter leaves campaignType null and asks for
            // the first page: record 0, up to PAGE_SIZE records.
            var empty = (TCampaignFilter)report.GetTransportFilter();
            Assert.Null(empty.campaignType);
            Assert.Equal(0, empty.firstRecord);
            Assert.Equal(ReportContext.PAGE_SIZE, empty.maxCountRecord);
            // The GUID (9, 9) is not among the selector's items, so only Revenue reaches the
            // transport list, as Assert.Single then confirms.
            filter.Types.SelectItems(Revenue, new BLBaseGUID(9L, 9L));
            Assert.Equal(Revenue.CreateTransport().value, Assert.Single(((TCampaignFilter)report.GetTransportFilter()).campaignType).value);
            Assert.Equal(new[] { "Type", "Referred" }, report.FilterFields.Select(field => field.Caption));
            // Without a root object, no webmaster restriction is sent.
            Assert.Null(((TCampaignFilter)report.GetTransportFilter()).webmasterId);

            await Store(logged, "root");
            await report.LoadAsync();
            BLBase root = report.Rows.First();
            // When built with a root object, as an explorer opens it, the report restricts its
            // transport filter to that root's GUID through webmasterId.
            var explorerReport = new ReportGridContext(new CampaignDescriptor(), logged, root);
            Assert.Same(root, explorerReport.GetRootObject());
            Assert.Equal(root.Guid.CreateTransport().value, Assert.Single(((TCampaignFilter)explorerReport.GetTransportFilter()).webmasterId).value);
        }

        [Fact]
        public async Task Columns_FollowOrderProperties_WithoutThoseOfDisabledFeatures_FormattedByTheirDescriptor()
        {
            IServer logged = await Login();
            var report = new ReportGridContext(new CampaignDescriptor(), logged);

            // Columns follow the descriptor's order and omit those of disabled features. StartDate
            // is still listed but hidden.
            Assert.Equal(new[] { "Name", "StartDate", "Url", "EitherFeature" }, report.Columns.Select(column => column.Name));
            Assert.False(report.Columns[1].Visible);
            var row = (CampaignRow)Server.CreateObject(new TCampaign { name = "red", url = "u" }, logged, new[] { typeof(CampaignRow) });
            // The Url column keeps the raw value, displays it upper-cased ("u" becomes "U") and
            // colours it red.
            Assert.Equal("u", report.Columns[2].GetValue(row));
            Assert.Equal("U", report.Columns[2].GetDisplayValue(row));
            Assert.Equal(System.Drawing.Color.Red, report.Columns[2].GetColor(row));
            Assert.Equal("red", report.Columns[0].GetDisplayValue(row));
            var other = new TWebmaster();
            Assert.Same(other, Server.CreateObject(other, logged, new[] { typeof(CampaignRow) }));
        }

        [Fact]
        public async Task Money_IsShownInTheLoggedInServersWalletFormat_APlainAmountInItsCashPocket()
        {
            IServer logged = await Login();
            var row = (CampaignRow)Server.CreateObject(new TCampaign { name = "n" }, logged, new[] { typeof(CampaignRow) });
            // The logged-in server's wallet format puts the euro sign before amounts of wallet (0,
            // 1). The expected texts use the current culture's "n2" format, because this test does
            // not pin the culture.
            TGuid euro = new BLBaseGUID(0, 1).CreateTransport();
            BLWalletPocket pockets = row.Constants.WalletPocket;

            // A plain TMoney has no pocket and is shown as a cash amount; the TM pocket amount
            // adds the " TM" suffix.
            Money plain = new TMoney { wallet = euro, value = TLConverter.PrepareDecimal(1234.5m) }.GetMoney();
            Money tm = new TPocketMoney { wallet = euro, pocket = pockets.Tm.CreateTransport(), value = TLConverter.PrepareDecimal(5m) }.GetMoney(pockets);
            Assert.Equal("€" + 1234.5m.ToString("n2"), string.Format(row.ServerFormatProvider, "{0}", plain));
            Assert.Equal("€" + 5m.ToString("n2") + " TM", string.Format(row.ServerFormatProvider, "{0}", tm));
        }

        [Fact]
        public async Task Action_IsEnabledBySelection_AndHiddenWithoutPermission_LinksOpenExplorers()
        {
            IServer admin = await Login();
            await Store(admin, "one", "two");
            var report = new ReportGridContext(new CampaignDescriptor(), admin);
            await report.LoadAsync();
            // The first action in the descriptor's tree is the rename action. AllowedName enables
            // it only when the selection is exactly the row of that name; no selection, two rows
            // or the other row all leave it disabled.
            var action = (RenameCampaignAction)report.Descriptor.ActionTree[0];
            action.AllowedName = "one";
            var one = report.Rows.Cast<CampaignRow>().First(row => row.Name == "one");
            var two = report.Rows.Cast<CampaignRow>().First(row => row.Name == "two");

            Assert.Equal(ActionState.Disabled, report.GetActionState(action));
            report.Select(new[] { one, two });
            Assert.Equal(ActionState.Disabled, report.GetActionState(action));
            report.Select(new[] { two });
            Assert.Equal(ActionState.Disabled, report.GetActionState(action));
            report.Select(new[] { one });
            Assert.Equal(ActionState.Enabled, report.GetActionState(action));

            ExplorerDescriptor opened = null;
            // The handler records the explorer only when it opens for row one's GUID, so an
            // explorer opened for any other object leaves opened null.
            Action<ExplorerDescriptor, BLGUID> opening = (explorer, guid) => opened = guid.Equals(one.Guid) ? explorer : null;
            ExplorerRegistry.Instance.ExplorerOpening += opening;
            // OpenLink on the row's Owner opens the server explorer. Goto with an unknown link
            // name returns false, while OWNER_LINK opens the same explorer.
            Assert.True(report.OpenLink(one.Owner));
            Assert.Equal("ServerExplorer", opened?.Id);
            opened = null;
            Assert.False(report.LinksManager.Goto(new BLBase[] { one }, "NO_SUCH_LINK"));
            Assert.True(report.LinksManager.Goto(new BLBase[] { one }, "OWNER_LINK"));
            // The handler is removed so that the registry's event keeps nothing from this test.
            ExplorerRegistry.Instance.ExplorerOpening -= opening;
            Assert.Equal("ServerExplorer", opened?.Id);
            Assert.False(report.OpenLink("not a link"));

            // The support login lacks permission for this report. IsAllowed is false, the action
            // is hidden even with a row selected, and GetActions returns no IAction items.
            IServer support = await Login("support", "support");
            var forbidden = new ReportGridContext(new CampaignDescriptor(), support);
            forbidden.Select(new[] { one });
            Assert.False(forbidden.IsAllowed);
            Assert.Equal(ActionState.Hidden, forbidden.GetActionState(action));
            Assert.DoesNotContain(forbidden.GetActions(), item => item is IAction);
        }

        [Fact]
        public async Task ChangedRows_AreReplaced_OrTheWholeReportReloaded()
        {
            IServer logged = await Login();
            await Store(logged, "old");
            var descriptor = new CampaignDescriptor();
            var report = new ReportGridContext(descriptor, logged);
            await report.LoadAsync();
            var old = (CampaignRow)report.Rows.First(row => ((CampaignRow)row).Name == "old");
            int count = report.Rows.Count;

            var changed = new TCampaign { guid = old.Guid.CreateTransport(), name = "renamed" };
            // Passing the row type makes the answer update the open report. The row with the same
            // GUID is replaced in place, so the count stays the same while the name changes.
            await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_CAMPAIGN, logged, new object[] { changed }, typeof(CampaignRow));

            Assert.Equal(count, report.Rows.Count);
            Assert.Contains(report.Rows, row => ((CampaignRow)row).Name == "renamed" && row.Guid.Equals(old.Guid));

            // With FullReload set, the report reloads everything instead of replacing single rows.
            // RowsChanged is awaited with a five-second cap, so a missing event lets the assertion
            // fail rather than hang the test.
            descriptor.FullReload = true;
            var reloaded = new TaskCompletionSource<bool>();
            report.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
            await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_CAMPAIGN, logged, new object[] { new TCampaign { name = "added" } }, typeof(CampaignRow));
            await Task.WhenAny(reloaded.Task, Task.Delay(5000));
            Assert.Contains(report.Rows, row => ((CampaignRow)row).Name == "added");
            report.Dispose();
        }
    }
}
