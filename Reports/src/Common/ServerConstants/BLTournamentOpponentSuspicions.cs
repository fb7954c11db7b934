/*
 * Holds six suspicion ids for a pair of opponents, read once from the transport object and kept
 * read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the suspicions that a pair of tournament opponents can raise.
    /// </summary>
    public class BLTournamentOpponentSuspicions
    {
        public BLTournamentOpponentSuspicions(TTournamentOpponentSuspicions suspicions)
        {
            // Property names match the transport fields with the first letter raised, for example
            // sameIp to SameIp. CollectiveRoiImproved and RoiImproved are read from two separate
            // fields.
            CollectiveRoiImproved = new BLBaseGUID(0, suspicions.collectiveRoiImproved);
            RegisteredSimultaneously = new BLBaseGUID(0, suspicions.registeredSimultaneously);
            RoiImproved = new BLBaseGUID(0, suspicions.roiImproved);
            RoiPositive = new BLBaseGUID(0, suspicions.roiPositive);
            SameCountry = new BLBaseGUID(0, suspicions.sameCountry);
            SameIp = new BLBaseGUID(0, suspicions.sameIp);
        }

        /// <summary>
        /// The properties are listed alphabetically, and so are the assignments above.
        /// </summary>
        public BLBaseGUID CollectiveRoiImproved { get; }
        public BLBaseGUID RegisteredSimultaneously { get; }
        public BLBaseGUID RoiImproved { get; }
        public BLBaseGUID RoiPositive { get; }
        public BLBaseGUID SameCountry { get; }
        public BLBaseGUID SameIp { get; }
    }
}
