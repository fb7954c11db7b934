/*
 * Copies the five initiator type values from the transport object into read-only ids, one for each
 * kind of party that can start an operation.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the types of an operation's initiator: admin, affiliate, agent, clan and player.
    /// </summary>
    public class BLInitiatorTypes
    {
        public BLInitiatorTypes(TInitiatorTypes initiatorTypes)
        {
            // Assignments follow the transport field names one to one. Adding a kind needs both a
            // new transport field and a new property here.
            Admin = new BLBaseGUID(0, initiatorTypes.admin);
            Affiliate = new BLBaseGUID(0, initiatorTypes.affiliate);
            Agent = new BLBaseGUID(0, initiatorTypes.agent);
            Clan = new BLBaseGUID(0, initiatorTypes.clan);
            Player = new BLBaseGUID(0, initiatorTypes.player);
        }

        public BLBaseGUID Admin { get; }
        public BLBaseGUID Affiliate { get; }
        public BLBaseGUID Agent { get; }
        public BLBaseGUID Clan { get; }
        public BLBaseGUID Player { get; }
    }
}
