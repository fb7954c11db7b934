using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    /// <summary>
    /// Loads the captchas asked of a player in one game session or tournament, and asks a new one.
    /// </summary>
    internal abstract class CaptchaHistoryService
    {
        protected CaptchaHistoryService(BLBaseGUID entityId, IServer server, IDataForBunUnbanAction player)
        {
            EntityId = entityId;
            Server = server;
            Player = player;
        }

        public BLBaseGUID EntityId { get; }

        public IServer Server { get; }

        /// <summary>
        /// The player the history was opened for; null when opened from a hand or a table.
        /// </summary>
        public IDataForBunUnbanAction Player { get; }

        protected abstract MethodId HistoryMethod { get; }

        protected abstract MethodId AskMethod { get; }

        /// <summary>
        /// The history, or null when the server has none or answers with errors.
        /// </summary>
        public async Task<BLCaptchaHistory> LoadHistory()
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(HistoryMethod, Server, new object[] { EntityId.CreateTransport() }, new[] { typeof(BLCaptchaHistory) });
            return result.Objects?.OfType<BLCaptchaHistory>().FirstOrDefault();
        }

        public Task<AsyncCallEventArgs> AskCaptcha()
        {
            return SimplifiedServiceCall.AsyncCallTask(AskMethod, Server, new object[] { EntityId.CreateTransport() });
        }
    }

    internal class CaptchaHistoryTableService : CaptchaHistoryService
    {
        public CaptchaHistoryTableService(BLBaseGUID gameSessionId, IServer server, IDataForBunUnbanAction player) : base(gameSessionId, server, player)
        {
        }

        protected override MethodId HistoryMethod => MethodIdCM.GET_CAPTCHA_HISTORY_FOR_GAME_SESSION;

        protected override MethodId AskMethod => MethodIdCM.ASK_CAPTCHA_FOR_GAME_SESSION;
    }

    internal class CaptchaHistoryTournamentService : CaptchaHistoryService
    {
        public CaptchaHistoryTournamentService(BLBaseGUID tournamentPlayerId, IServer server, IDataForBunUnbanAction player) : base(tournamentPlayerId, server, player)
        {
        }

        protected override MethodId HistoryMethod => MethodIdCM.GET_CAPTCHA_HISTORY_FOR_TOURNAMENT_PLAYER;

        protected override MethodId AskMethod => MethodIdCM.ASK_CAPTCHA_FOR_TOURNAMENT_PLAYER;
    }
}
