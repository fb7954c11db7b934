/*
 * Gives the base navigation service the player texts for creating, editing and viewing a rule,
 * passes the area arguments on unchanged, and sets the user type to the session's player type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Access rule navigation for the rules of players.
    /// </summary>
    internal class PlayerAccessRuleNavigationService : AccessRuleNavigationService
    {
        public PlayerAccessRuleNavigationService(
            IServer server,
            BLBaseGUID[] creatableAccessAreasTypes,
            BLBaseGUID selectedAccessAreasTypes)
            : base(
                server,
                "Create player access rule",
                "Edit player access rule",
                "View player access rule",
                creatableAccessAreasTypes,
                selectedAccessAreasTypes)
        {
            // Set once the base constructor has run, from the server's cached session constants.
            this.UserType = SessionDataCache.Instance[server].Constants.UserTypes.Player;
        }
    }
}
