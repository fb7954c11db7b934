/*
 * Promotion-usage filter for the agent context. It exposes the inherited affiliateIds list through
 * IGUIDListFilter.Ids, so whoever sets Ids limits the request to those affiliate GUIDs.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using System;
    using System.Runtime.Serialization;

    [Serializable, Paging, ClassVersion("1.8")]
    internal class BLPromotionsUsagesForAgentFilter : BLPromotionsUsagesFilter, IGUIDListFilter
    {
        protected BLPromotionsUsagesForAgentFilter()
        {}

        protected BLPromotionsUsagesForAgentFilter(IServer server) : base(server)
        {}

        protected BLPromotionsUsagesForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {}

        /// <summary>
        /// Reads and writes the base field affiliateIds, which GetTransport sends as affiliateIds.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return affiliateIds; }
            set { affiliateIds = value; }
        }

        /// <summary>
        /// Unlike the base list, this one has no AffiliateMask and no PromotionGuid.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreationDate",
                "Faces",
                "UsageIdString",
                "PlayerLoginMask",
                "InitiatorLoginMask",
                "PromoTypes",
                "PromotionName",
                "DepositId",
                "Statuses"
            };
        }
    }
}
