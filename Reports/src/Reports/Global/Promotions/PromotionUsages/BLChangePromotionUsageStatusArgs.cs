/*
 * Holds the approval flag, memo comment and usage GUIDs for one status-change request, as given at
 * construction, and turns them into the transport object that the approve/decline action sends.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using System.Collections.Generic;

    internal class BLChangePromotionUsageStatusArgs : ITransportable<TChangePromotionUsageStatusArgs>
    {
        private readonly bool approval;
        private readonly string comment;
        private readonly ICollection<BLBaseGUID> usagesGuids;

        public BLChangePromotionUsageStatusArgs(bool approval, string comment, ICollection<BLBaseGUID> usagesGuids)
        {
            this.approval = approval;
            this.comment = comment;
            this.usagesGuids = usagesGuids;
        }

        /// <summary>
        /// Builds a new transport object on each call. The stored GUID collection is converted to
        /// the transport GUID array only at this point.
        /// </summary>
        public TChangePromotionUsageStatusArgs CreateTransport()
        {
            return new TChangePromotionUsageStatusArgs
            {
                approval = this.approval,
                comment = this.comment,
                usagesGuids = TLConverter.PrepareGUIDArray(usagesGuids),
            };
        }
    }
}
