using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    /// <summary>
    /// Asks a captcha of a player in a game session; with openHistory the captcha history of the
    /// session opens once the server has it.
    /// </summary>
    internal static class AskCaptchaTableActionLogic
    {
        public static void Call(IDataForBunUnbanAction player, bool openHistory)
        {
            _ = Ask(new CaptchaHistoryTableService(player.EntityId, player.Server, player), openHistory);
        }

        public static void Call(BLBaseGUID gameSessionId, IServer server, bool openHistory)
        {
            _ = Ask(new CaptchaHistoryTableService(gameSessionId, server, null), openHistory);
        }

        internal static async Task Ask(CaptchaHistoryService service, bool openHistory)
        {
            var result = await service.AskCaptcha();
            if (openHistory && result.IsLoaded)
                new CaptchaHistoryPresenter(new CaptchaHistoryForm(), service, null, true).Show();
        }
    }

    /// <summary>
    /// Asks a captcha of a tournament player.
    /// </summary>
    internal static class AskCaptchaTournamentActionLogic
    {
        public static void Call(IDataForBunUnbanAction player, bool openHistory)
        {
            _ = AskCaptchaTableActionLogic.Ask(new CaptchaHistoryTournamentService(player.EntityId, player.Server, player), openHistory);
        }
    }
}
