/*
 * Names what triggers a player group action, inclusion or exclusion, and which action runs.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    enum PlayerGroupActionTriggerType
    {
        Inclusion,
        Exclusion,
    }
    /// <summary>
    /// Values start at 0 in declaration order, so inserting members shifts later ones.
    /// </summary>
    enum PlayerGroupActionType
    {
        SendNotification,
        ChangePlayerStatus,
        GiveBonus,
        IncludeToGroup,
        ExcludeFromGroup,
        ResetCpCounters
    }
}
