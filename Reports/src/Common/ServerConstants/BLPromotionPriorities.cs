/*
 * Carries two promotion priority identifiers, Important and Regular, which are copied from a
 * transport object into readonly BLBaseGUID fields at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionPriorities
    {
        private readonly BLBaseGUID important;
        private readonly BLBaseGUID regular;

        /// <summary>
        /// Both values come straight from promotionPriorities, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public BLPromotionPriorities(TPromotionPriorities promotionPriorities)
        {
            this.important = new BLBaseGUID(0, promotionPriorities.IMPORTANT);
            this.regular = new BLBaseGUID(0, promotionPriorities.REGULAR);
        }
        public BLBaseGUID Important { get { return important; } }
        public BLBaseGUID Regular { get { return regular; } }
    }
}
