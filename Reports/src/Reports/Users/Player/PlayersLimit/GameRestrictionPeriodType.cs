/*
 * Period a game restriction covers; None is 0, the enum's default value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    enum GameRestrictionPeriodType
    {
        None,
        Daily,
        Weekly,
        Monthly,
    }
}
