/*
 * Provides the filter for the remote activity summary report: a period-with-time filter plus a
 * wallet multi-selector whose selector attribute is given the External and Points wallet
 * attributes. GetTransport creates a TWalletsRepPeriodFilter and runs it through InitFilter.
 * InitFilter writes the selected wallet ids into the transport, then lets the base class fill the
 * period fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary
{
    [Serializable]
    [Paging]
    [ClassVersion(VersionHistory.VERSION_1_0)]
    class BLRemoteActivitySummaryReportFilter : BLRepPeriodWithTimeFilter
    {
        protected BLRemoteActivitySummaryReportFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; all restored state is handled by the base class.
        /// </summary>
        protected BLRemoteActivitySummaryReportFilter( System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx )
            : base( si, ctx )
        { }

        protected BLRemoteActivitySummaryReportFilter()
        { }

        [FilterCategory]
        [DisplayText( "Currency" )]
        [field: CurrencySelector(new[] { WalletAttribute.External, WalletAttribute.Points})]
        public WalletGroupedMultiSelector Wallets { get; set; }

        public override object GetTransport()
        {
            var filter = new TWalletsRepPeriodFilter();
            InitFilter(filter);

            return filter;
        }

        /// <summary>
        /// Expects a TWalletsRepPeriodFilter, because the as-cast gives null for any other type and
        /// the assignment would then fail; Wallets must already be set.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            (baseFilter as TWalletsRepPeriodFilter).wallets = TLConverter.PrepareGUIDArray(Wallets.GetSelectedIds());

            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            // Display order: the period first, then the currency selector.
            return new string[] { nameof(ReportPeriodWithTime), nameof(Wallets)};
        }
    }

}
