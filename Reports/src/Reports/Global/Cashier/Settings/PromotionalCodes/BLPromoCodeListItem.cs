/*
 * Holds one row of the promotional codes report, filled once from its transport object in the
 * constructor and read-only afterwards. The status arrives as a raw value and is turned into a
 * TypesSelector against a server dictionary, so the grid can show its name. The other fields are
 * copied as they come. GetOrderProperties fixes the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// A row of the promotional codes list: who made the code and when, its state and how often
    /// it was used.
    /// </summary>
    [ClassVersion("1.8")]
    internal class BLPromoCodeListItem : BLReportBase
    {
        /// <summary>
        /// Protected, so rows are built from a TPromoCodeListItem by the report machinery. The
        /// server is needed both by the base class and for the status lookup.
        /// </summary>
        protected BLPromoCodeListItem(TPromoCodeListItem transport, IServer server)
            : base(transport, server)
        {
            AgentLogin = transport.agentLogin;
            CreatorLogin = transport.creatorLogin;
            CreationDate = transport.creationDate;
            Name = transport.name;
            // Only the status goes through a dictionary lookup. Reward, usage type and limits are
            // copied as plain strings.
            Status = TLConverter.GetTypesSelector("DYID_TRANSACTION_PROMOCODE_STATUS", server, transport.status);
            RewardMemo = transport.rewardMemo;
            UsageTypeMemo = transport.usageTypeMemo;
            LimitsMemo = transport.limitsMemo;
            UsageNumber = transport.usageNumber;
            StatusChangeDate = transport.statusChangeDate;
        }

        [DisplayText("Agent")]
        public string AgentLogin { get; }

        [DisplayText("Creator")]
        public string CreatorLogin { get; }

        /// <summary>
        /// Nullable, so a row may carry no creation date.
        /// </summary>
        [DisplayText("Creation date")]
        public DateTime? CreationDate { get; }

        [DisplayText("Promotional code")]
        public string Name { get; }

        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [DisplayText("Reward")]
        public string RewardMemo { get; }

        [DisplayText("Usage type")]
        public string UsageTypeMemo { get; }

        [DisplayText("Limits")]
        public string LimitsMemo { get; }

        [DisplayText("Usage number")]
        public long UsageNumber { get; }

        [DisplayText("Status change date")]
        public DateTime? StatusChangeDate { get; }

        /// <summary>
        /// Gives the column order by property name. nameof keeps the list in step with renames.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(CreatorLogin), nameof(CreationDate), nameof(Name), nameof(Status), nameof(RewardMemo),
                nameof(UsageTypeMemo), nameof(LimitsMemo), nameof(UsageNumber), nameof(StatusChangeDate)
            };
        }
    }
}
