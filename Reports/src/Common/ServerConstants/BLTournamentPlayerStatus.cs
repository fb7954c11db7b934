/*
 * Turns the eight tournament player statuses of the transport into read-only ids that are set in
 * the constructor and never changed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of a player in a tournament.
    /// </summary>
    public class BLTournamentPlayerStatus
    {
        public BLTournamentPlayerStatus(TTournamentPlayerStatuses statuses)
        {
            // Three statuses come in pairs, a plain one and a NotPlayed one: Cancaled, Finished
            // and KickedOut. Each of the six reads its own transport field.
            Cancaled = new BLBaseGUID(0, statuses.cancaled);
            CancaledNotPlayed = new BLBaseGUID(0, statuses.cancaledNotPlayed);
            Finished = new BLBaseGUID(0, statuses.finished);
            FinishedNotPlayed = new BLBaseGUID(0, statuses.finishedNotPlayed);
            KickedOut = new BLBaseGUID(0, statuses.kickedOut);
            KickedOutNotPlayed = new BLBaseGUID(0, statuses.kickedOutNotPlayed);
            // Registered and Unregistered have no NotPlayed form in this class.
            Registered = new BLBaseGUID(0, statuses.registered);
            Unregistered = new BLBaseGUID(0, statuses.unregistered);
        }

        public BLBaseGUID Cancaled { get; }
        public BLBaseGUID CancaledNotPlayed { get; }
        public BLBaseGUID Finished { get; }
        public BLBaseGUID FinishedNotPlayed { get; }
        public BLBaseGUID KickedOut { get; }
        public BLBaseGUID KickedOutNotPlayed { get; }
        public BLBaseGUID Registered { get; }
        public BLBaseGUID Unregistered { get; }
    }
}
