/*
 * Promotion-usage filter for the player context. It exposes the inherited ownerGuids list through
 * IGUIDListFilter.Ids and switches on the search for referring usages when it is built for a
 * server or deserialized.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using System;
    using System.Runtime.Serialization;

    [Serializable, Paging, ClassVersion("1.10")]
    internal class BLPromotionsUsagesForPlayerFilter : BLPromotionsUsagesFilter, IGUIDListFilter
    {
        protected BLPromotionsUsagesForPlayerFilter()
        {}

        /// <summary>
        /// Set after the base constructor has run, so a filter built for a server starts with
        /// referring usages included. The parameterless constructor leaves the flag at false.
        /// </summary>
        protected BLPromotionsUsagesForPlayerFilter(IServer server) : base(server)
        {
            this.OwnerLoginMaskSearchForReferrerAlso = true;
        }

        protected BLPromotionsUsagesForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
            // Also set after base deserialization, so when this constructor finishes the flag is
            // true, whatever value the base constructor assigned.
            this.OwnerLoginMaskSearchForReferrerAlso = true;
        }

        /// <summary>
        /// Reads and writes the base field ownerGuids, which GetTransport sends as ownerGuids.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return ownerGuids; }
            set { ownerGuids = value; }
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreationDate",
                "Faces",
                "UsageIdString",
                "PlayerLoginMask",
                "AffiliateMask",
                "InitiatorLoginMask",
                "PromoTypes",
                "PromotionName",
                "DepositId",
                "Statuses",
                "PromotionGuid"
            };
        }
    }
}
