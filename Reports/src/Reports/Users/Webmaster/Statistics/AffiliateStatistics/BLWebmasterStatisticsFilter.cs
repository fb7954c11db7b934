/*
 * Keeps the preferred-wallet choice of its base filter and sends it as a TWalletFilter; it adds no
 * state of its own.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Statistics.AffiliateStatistics
{
    using System;
    using System.Runtime.Serialization;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Filter of the affiliate statistics: the wallet they are counted in.
    /// </summary>
    [Serializable]
    class BLWebmasterStatisticsFilter : BLCashTokensPreferredWalletFilter
    {
        protected BLWebmasterStatisticsFilter(IServer server)
            : base(server)
        {
        }

        protected BLWebmasterStatisticsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // Makes a new TWalletFilter on every call and lets the base class's InitFilter fill
            // it.
            return InitFilter(new TWalletFilter());
        }
    }
}
