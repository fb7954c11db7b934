/*
 * Copies the fourteen tournament status values from the transport object into read-only ids. Both
 * the constructor and the property list keep them in alphabetical order, which makes a missing or
 * duplicated status easy to spot.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the tournament statuses.
    /// </summary>
    public class BLTournamentStatuses
    {
        public BLTournamentStatuses(TTournamentStatuses statuses)
        {
            Announced = new BLBaseGUID(0, statuses.announced);
            // CanceledAfter, CanceledBeforeStart and CanceledNotPaid come from three fields, and
            // Cancelling from a fourth. This class offers no combined check, so code that needs
            // any canceled state must compare with each one.
            CanceledAfter = new BLBaseGUID(0, statuses.canceledAfter);
            CanceledBeforeStart = new BLBaseGUID(0, statuses.canceledBeforeStart);
            CanceledNotPaid = new BLBaseGUID(0, statuses.canceledNotPaid);
            Cancelling = new BLBaseGUID(0, statuses.cancelling);
            Completed = new BLBaseGUID(0, statuses.completed);
            Created = new BLBaseGUID(0, statuses.created);
            Dealing = new BLBaseGUID(0, statuses.dealing);
            LateRegistration = new BLBaseGUID(0, statuses.lateRegistration);
            Paused = new BLBaseGUID(0, statuses.paused);
            Registering = new BLBaseGUID(0, statuses.registering);
            Running = new BLBaseGUID(0, statuses.running);
            Seating = new BLBaseGUID(0, statuses.seating);
            // Unknown is an id read from the transport like the others, not a default chosen here.
            Unknown = new BLBaseGUID(0, statuses.unknown);
        }

        public BLBaseGUID Announced { get; }
        public BLBaseGUID CanceledAfter { get; }
        public BLBaseGUID CanceledBeforeStart { get; }
        public BLBaseGUID CanceledNotPaid { get; }
        public BLBaseGUID Cancelling { get; }
        public BLBaseGUID Completed { get; }
        public BLBaseGUID Created { get; }
        public BLBaseGUID Dealing { get; }
        public BLBaseGUID LateRegistration { get; }
        public BLBaseGUID Paused { get; }
        public BLBaseGUID Registering { get; }
        public BLBaseGUID Running { get; }
        public BLBaseGUID Seating { get; }
        public BLBaseGUID Unknown { get; }
    }
}
