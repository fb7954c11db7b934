using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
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
            Type type = typeof(ReportContext).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.ExternalCashAdjustmentFilter", true);
            BLReportBaseFilter filter = ReportFilterFactory.CreateFilter(type, logged);

            var empty = (TAdjustmentListFilter)filter.GetTransport();
            Assert.Null(empty.initiatorLoginMask);
            Assert.Null(empty.amount);
            Assert.NotNull(empty.reportPeriod);

            type.GetProperty("Initiator").SetValue(filter, " admin* ");
            type.GetProperty("Amount").SetValue(filter, new BLDecimalRange(5m, null));
            var transport = (TAdjustmentListFilter)filter.GetTransport();
            Assert.Equal("admin*", transport.initiatorLoginMask);
            Assert.NotNull(transport.amount.low);
            Assert.Null(transport.amount.high);
            Assert.Equal(new[] { "ReportPeriodWithTime", "Wallets", "Networks", "Initiator", "Amount" }, filter.GetOrderProperties());
        }
    }
}
