/*
 * Holds the two text labels for a player's Rofus self-exclusion registration state.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal static class SelfExclusionRofusRestrictionTypes
    {
        public const string REGISTERED = "Registered";
        public const string NOT_REGISTERED = "Not registered";
    }
}
