/*
 * Builds two filter pieces from the reports assembly by type name against the admin session, and
 * checks what they hand on. One is the external cash adjustment filter, whose transport and
 * property order are checked before and after values are set. The other is the multi pocket wallet
 * selector, whose grouped items and the wallet ids that its selection yields are checked.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    public class CommonFiltersTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture server;

        public CommonFiltersTests(GameServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task AdjustmentFilter_SendsPeriodInitiatorAndAmount_InAnAdjustmentListFilter()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // GetType with true throws if the name no longer resolves, instead of giving null to
            // the factory.
            Type type = typeof(ReportContext).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.ExternalCashAdjustmentFilter", true);
            BLReportBaseFilter filter = ReportFilterFactory.CreateFilter(type, logged);

            // A filter with nothing set still sends a report period, but no initiator mask and no
            // amount.
            var empty = (TAdjustmentListFilter)filter.GetTransport();
            Assert.Null(empty.initiatorLoginMask);
            Assert.Null(empty.amount);
            Assert.NotNull(empty.reportPeriod);

            // Surrounding spaces are trimmed from the mask, so " admin* " is sent as "admin*".
            type.GetProperty("Initiator").SetValue(filter, " admin* ");
            // An open-ended range: the low bound 5 is sent and the missing high bound stays null.
            type.GetProperty("Amount").SetValue(filter, new BLDecimalRange(5m, null));
            var transport = (TAdjustmentListFilter)filter.GetTransport();
            Assert.Equal("admin*", transport.initiatorLoginMask);
            Assert.NotNull(transport.amount.low);
            Assert.Null(transport.amount.high);
            // The period comes first and the initiator and amount last, after wallets and
            // networks.
            Assert.Equal(new[] { "ReportPeriodWithTime", "Wallets", "Networks", "Initiator", "Amount" }, filter.GetOrderProperties());
        }

        [Fact]
        public async Task PocketWalletSelector_OffersTheCashAndTmPocketsOfTheAccountableWallets_ByCurrency()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.";
            Attribute general = (Attribute)Activator.CreateInstance(typeof(ReportContext).Assembly.GetType(Namespace + "GeneralCurrencySelectorAttribute", true), new object[] { false });
            object selector = Activator.CreateInstance(typeof(ReportContext).Assembly.GetType(Namespace + "MultiPocketWalletSelector", true), new SelectorParameters(logged, general));
            var grouped = (IGroupedMultiSelector)selector;

            // The accountable wallets come out as one currency group holding a cash pocket and a
            // TM pocket, in that order.
            var group = Assert.Single(grouped.Dictionary);
            Assert.Equal(new[] { "Cash cash", "Cash TM" }, group.Value.Select(item => item.ToString()));
            // Skip(1) selects only the TM pocket.
            grouped.SelectedItems = group.Value.Skip(1).ToList();
            var cash = new BLBaseGUID(0L, 1L);
            // With only the TM pocket selected, no cash wallet is returned, and the TM list holds
            // the wallet id (0, 1).
            Assert.Empty((IEnumerable)selector.GetType().GetMethod("GetCashWallets").Invoke(selector, null));
            Assert.Equal(new[] { cash }, ((IEnumerable)selector.GetType().GetMethod("GetTmWallets").Invoke(selector, null)).Cast<BLBaseGUID>());
        }
    }
}
