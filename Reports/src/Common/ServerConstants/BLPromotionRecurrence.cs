/*
 * Wraps four recurrence units from a transport object as BLBaseGUID values. Unlike the other
 * constant types here, its fields are not readonly and each property has a setter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionRecurrence
    {
        /// <summary>
        /// These fields are not readonly, so any holder of the object can replace them through the
        /// public setters. Values read later may therefore differ from the ones set in the
        /// constructor.
        /// </summary>
        private BLBaseGUID day;
        private BLBaseGUID hour;
        private BLBaseGUID month;
        private BLBaseGUID week;

        public BLPromotionRecurrence(TPromotionRecurrence promotionRecurrence)
        {
            this.day = new BLBaseGUID(0, promotionRecurrence.DAY);
            this.hour = new BLBaseGUID(0, promotionRecurrence.HOUR);
            this.month = new BLBaseGUID(0, promotionRecurrence.MONTH);
            this.week = new BLBaseGUID(0, promotionRecurrence.WEEK);
        }

        public BLBaseGUID Day { get { return day; } set { day = value; } }
        public BLBaseGUID Hour { get { return hour; } set { hour = value; } }
        public BLBaseGUID Month { get { return month; } set { month = value; } }
        public BLBaseGUID Week { get { return week; } set { week = value; } }
    }
}
