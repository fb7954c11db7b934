/*
 * Player group status with fixed integer values: 0 active, 1 deleted.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    enum PlayerGroupStatus
    {
        Active = 0,
        Deleted = 1
    }
}
