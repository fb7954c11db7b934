/*
 * Holds one row of affiliate statistics for a report grid: counts of affiliates, hits, referrals
 * and deposits, plus money totals for revenue, chargebacks, canceled payments and net revenue. The
 * constructor is the only place the values are set. It copies the counts directly and converts
 * each transport amount to Money, negating the three chargeback amounts. After that the object is
 * read-only. The property attributes choose the column labels, the amount edit mask and which
 * columns are summed, and GetOrderProperties fixes the column sequence.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Statistics.AffiliateStatistics
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.BizLogic;

    [Serializable]
    [ClassVersion("1.9")]
    class BLWebmasterStatistics : BLReportBase
    {
        /// <summary>
        /// Every field is readonly and is set only in the constructor, so a row cannot change once
        /// built.
        /// </summary>
        readonly long totalWebmastersNumber;
        readonly long uniqueHits;
        readonly long referredPlayers;
        readonly long referredWebmasters;
        readonly long depositsCount;
        /// <summary>
        /// The money fields all come from TLConverter.GetMoney with the same second argument. The
        /// three chargeback fields hold the sign-flipped value.
        /// </summary>
        readonly Money depositsAmount;
        readonly Money revenueFromPlayers;
        readonly Money revenueFromWebmasters;
        readonly Money revenueOnCPA;
        readonly Money revenueOnRevenueShare;
        readonly Money revenueOnSubAffiliate;
        readonly Money revenueAdjustments;
        readonly Money totalRevenue;
        readonly Money chargebacksFromPlayers;
        readonly Money chargebacksOnCPA;
        readonly Money chargebacksOnRevenueShare;
        readonly Money canceledPayments;
        readonly Money netRevenue;

        /// <summary>
        /// Copies the transport's fields one by one. cancelledPayments on the transport feeds
        /// canceledPayments here, and revenueAdjustments feeds the RevenueAdjustment property.
        /// </summary>
        internal BLWebmasterStatistics(TWebmasterStatistics info, IServer server) 
            : base(info, server)
        {
            totalWebmastersNumber = info.totalWebmastersNumber;
            uniqueHits = info.uniqueHits;
            referredPlayers = info.referredPlayers;
            referredWebmasters = info.referredWebmasters;
            depositsCount = info.depositsCount;
            depositsAmount = TLConverter.GetMoney(info.depositsAmount, false);
            revenueFromPlayers = TLConverter.GetMoney(info.revenueFromPlayers, false);
            revenueFromWebmasters = TLConverter.GetMoney(info.revenueFromWebmasters, false);
            revenueOnCPA = TLConverter.GetMoney(info.revenueOnCPA, false);
            revenueOnRevenueShare = TLConverter.GetMoney(info.revenueOnRevenueShare, false);
            revenueOnSubAffiliate = TLConverter.GetMoney(info.revenueOnSubAffiliate, false);
            totalRevenue = TLConverter.GetMoney(info.totalRevenue, false);
            // The chargebacks are stored negated, so a transport chargeback of 50 is shown as -50
            // under its revenue line. Removing the minus would show them as positive.
            chargebacksFromPlayers = -TLConverter.GetMoney(info.chargebacksFromPlayers, false);
            chargebacksOnCPA = -TLConverter.GetMoney(info.chargebacksOnCPA, false);
            chargebacksOnRevenueShare = -TLConverter.GetMoney(info.chargebacksOnRevenueShare, false);
            canceledPayments = TLConverter.GetMoney(info.cancelledPayments, false);
            revenueAdjustments = TLConverter.GetMoney(info.revenueAdjustments, false);
            netRevenue = TLConverter.GetMoney(info.netRevenue, false);
        }

        /// <summary>
        /// Leaves the counts at zero and the Money fields at their defaults.
        /// </summary>
        protected BLWebmasterStatistics()
        {
        }

        /// <summary>
        /// Only the five long count properties carry Summary(SummaryType.Sum). None of the Money
        /// columns are marked for a summary total.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total number \nof affiliates")]
        [Summary(SummaryType.Sum)]
        public long TotalWebmastersNumber => totalWebmastersNumber;

        [CommonCategory]
        [DisplayText("Unique hits")]
        [Summary(SummaryType.Sum)]
        public long UniqueHits => uniqueHits;

        [CommonCategory]
        [DisplayText("Referred \nplayers")]
        [Summary(SummaryType.Sum)]
        public long ReferredPlayers => referredPlayers;

        [CommonCategory]
        [DisplayText("Referred \naffiliates")]
        [Summary(SummaryType.Sum)]
        public long ReferredWebmasters => referredWebmasters;

        [CommonCategory]
        [DisplayText("Deposits count")]
        [Summary(SummaryType.Sum)]
        public long DepositsCount => depositsCount;

        [CommonCategory]
        [DisplayText("Deposits amount")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money DepositsAmount => depositsAmount;

        [CommonCategory]
        [DisplayText("Revenue from \nplayers")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueFromPlayers => revenueFromPlayers;

        [CommonCategory]
        [DisplayText("Revenue from \naffiliates")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueFromWebmasters => revenueFromWebmasters;

        [CommonCategory]
        [DisplayText("Revenue on sub affiliate")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueOnSubAffiliate => revenueOnSubAffiliate;

        [CommonCategory]
        [DisplayText("Revenue on revenue share")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueOnRevenueShare => revenueOnRevenueShare;

        [CommonCategory]
        [DisplayText("Revenue on CPA")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueOnCPA => revenueOnCPA;

        [CommonCategory]
        [DisplayText("Total \nrevenue")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money TotalRevenue => totalRevenue;

        [CommonCategory]
        [DisplayText("Revenue adjustments")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money RevenueAdjustment => revenueAdjustments;

        [CommonCategory]
        [DisplayText("Net \nrevenue")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money NetRevenue => netRevenue;

        [CommonCategory]
        [DisplayText("Canceled payments")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money CanceledPayments => canceledPayments;

        /// <summary>
        /// This label is shared by all three chargeback properties. It only reads correctly because
        /// GetOrderProperties puts each one directly after the revenue figure it belongs to.
        /// </summary>
        [CommonCategory]
        [DisplayText("- Including chargebacks")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money ChargebacksOnCPA => chargebacksOnCPA;

        [CommonCategory]
        [DisplayText("- Including chargebacks")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money ChargebacksOnRevenueShare => chargebacksOnRevenueShare;

        [CommonCategory]
        [DisplayText("- Including chargebacks")]
        [EditMaskString(EditMaskKeys.Amount)]
        public Money ChargebacksFromPlayers => chargebacksFromPlayers;


        /// <summary>
        /// The caption is the same fixed text for every row, unlike captions built from the
        /// affiliate.
        /// </summary>
        public override string GetCaption() => "Affiliate Statistics";

        /// <summary>
        /// The column order differs from the declaration order. Each chargeback follows its revenue
        /// column, and net revenue comes last, after total revenue, adjustments and canceled
        /// payments.
        /// </summary>
        public override string[] GetOrderProperties() => 
            new[]        
                   {
                       nameof(TotalWebmastersNumber),
                       nameof(UniqueHits),
                       nameof(ReferredPlayers),
                       nameof(ReferredWebmasters),
                       nameof(DepositsCount),
                       nameof(DepositsAmount),
                       nameof(RevenueFromPlayers),
                       nameof(ChargebacksFromPlayers),
                       nameof(RevenueFromWebmasters),
                       nameof(RevenueOnCPA),
                       nameof(ChargebacksOnCPA),
                       nameof(RevenueOnRevenueShare),
                       nameof(ChargebacksOnRevenueShare),
                       nameof(RevenueOnSubAffiliate),
                       nameof(TotalRevenue),
                       nameof(RevenueAdjustment),
                       nameof(CanceledPayments),
                       nameof(NetRevenue)
                   };
    }
}
