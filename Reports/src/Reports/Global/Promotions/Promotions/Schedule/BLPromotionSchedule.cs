/*
 * Holds a promotion's schedule in an editable form and converts it back to a transport for the
 * server. ActivityPeriods is never null after construction, even when the transport or its period
 * list is missing.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
    /// <summary>
    /// When a promotion runs: a date span and the activity periods inside it.
    /// </summary>
    internal class BLPromotionSchedule : ITransportable<TPromotionSchedule>
    {
        public BLPromotionSchedule()
        {
            // Starts with an empty array so that callers and CreateTransport never see null
            // periods.
            ActivityPeriods = new TPromotionActivityPeriod[0];
        }

        public BLPromotionSchedule(TPromotionSchedule transport) : this()
        {
            // A null transport leaves both dates null and the periods empty.
            if (transport == null)
                return;

            StartDate = transport.startDate;
            EndDate = transport.endDate;
            // A missing list keeps the empty array set by the chained constructor.
            ActivityPeriods = transport.activityPeriods ?? ActivityPeriods;
        }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TPromotionActivityPeriod[] ActivityPeriods { get; set; }

        public TPromotionSchedule CreateTransport()
        {
            return new TPromotionSchedule
            {
                startDate = StartDate,
                endDate = EndDate,
                activityPeriods = ActivityPeriods
            };
        }
    }
}
