using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// A player in a game session or a tournament, as the ban, unban and captcha actions take it:
    /// the session or tournament player (EntityId), the player, and where the player plays.
    /// </summary>
    internal interface IDataForBunUnbanAction
    {
        BLBaseGUID EntityId { get; }

        BLBaseGUID PlayerId { get; }

        string PlayerLogin { get; }

        string EnvironmentName { get; }

        bool IsStarted { get; }

        bool IsSessionClosed { get; }

        BLBanInfo BanInfo { get; }

        IServer Server { get; }
    }
}
