/*
 * Converts six deferred-payment options from a transport object into BLBaseGUID values held in
 * readonly fields, each read back through a matching get-only property. Nothing here computes
 * dates; the type only carries identifiers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionDeferredPayment
    {
        private readonly BLBaseGUID firstDayOfNextMonth;
        private readonly BLBaseGUID firstWeekdayOfNextMonth;
        private readonly BLBaseGUID nearestWeekday;
        private readonly BLBaseGUID nextDay;
        private readonly BLBaseGUID nextHour;
        private readonly BLBaseGUID weekdayOfNextWeek;


        /// <summary>
        /// Builds each BLBaseGUID with 0 as the first argument and the transport value as the
        /// second. Assignment order does not matter, since no field depends on another. A null
        /// argument throws before the object is usable.
        /// </summary>
        public BLPromotionDeferredPayment(TPromotionDeferredPayment promotionDeferredPayment)
        {
            this.firstDayOfNextMonth = new BLBaseGUID(0, promotionDeferredPayment.FIRST_DAY_OF_NEXT_MONTH);
            this.firstWeekdayOfNextMonth = new BLBaseGUID(0, promotionDeferredPayment.FIRST_WEEKDAY_OF_NEXT_MONTH);
            this.nearestWeekday = new BLBaseGUID(0, promotionDeferredPayment.NEAREST_WEEKDAY);
            this.nextDay = new BLBaseGUID(0, promotionDeferredPayment.NEXT_DAY);
            this.nextHour = new BLBaseGUID(0, promotionDeferredPayment.NEXT_HOUR);
            this.weekdayOfNextWeek = new BLBaseGUID(0, promotionDeferredPayment.WEEKDAY_OF_NEXT_WEEK);
        }

        /// <summary>
        /// Returns the same instance on every call, because the field is readonly and set only in
        /// the constructor.
        /// </summary>
        public BLBaseGUID FirstDayOfNextMonth { get { return firstDayOfNextMonth; } }
        public BLBaseGUID FirstWeekdayOfNextMonth { get { return firstWeekdayOfNextMonth; } }
        public BLBaseGUID NearestWeekday { get { return nearestWeekday; } }
        public BLBaseGUID NextDay { get { return nextDay; } }
        public BLBaseGUID NextHour { get { return nextHour; } }
        public BLBaseGUID WeekdayOfNextWeek { get { return weekdayOfNextWeek; } }
    }
}
