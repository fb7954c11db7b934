/*
 * Converts the five user type values from the transport into read-only ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the user types: player, agent, affiliate (webmaster), bot and admin.
    /// </summary>
    public class BLUserTypes
    {
        public BLUserTypes(TUserTypes userTypes)
        {
            Admin = new BLBaseGUID(0, userTypes.admin);
            Agent = new BLBaseGUID(0, userTypes.agent);
            Bot = new BLBaseGUID(0, userTypes.bot);
            Player = new BLBaseGUID(0, userTypes.player);
            // Webmaster is the only property for the affiliate user type, and it reads the
            // transport field webmaster.
            Webmaster = new BLBaseGUID(0, userTypes.webmaster);
        }

        public BLBaseGUID Admin { get; }
        public BLBaseGUID Agent { get; }
        public BLBaseGUID Bot { get; }
        public BLBaseGUID Player { get; }
        public BLBaseGUID Webmaster { get; }
    }
}
