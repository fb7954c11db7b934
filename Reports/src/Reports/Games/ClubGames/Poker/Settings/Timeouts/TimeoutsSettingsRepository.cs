/*
 * Wraps the two server calls for poker timeout settings, reading them and writing them, through
 * the shared async call helper. Both methods return the raw call result and leave it to callers to
 * check whether it loaded. The server field comes from the base repository, which receives it in
 * the constructor.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class TimeoutsSettingsRepository : BaseRepository
    {
        public TimeoutsSettingsRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Takes no arguments and asks the helper to materialise the response as
        /// BLPokerTimeoutsSettingsEditable objects.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetPokerTimeoutSettings()
        {
            return await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_POKER_TIMEOUTS_SETTINGS,
                server,
                typeof(BLPokerTimeoutsSettingsEditable));
        }

        /// <summary>
        /// Sends the transport form of the settings as the single call argument. The expected
        /// response type is BLPokerTimeoutsSettings, not the editable type used when reading.
        /// </summary>
        public async Task<AsyncCallEventArgs> SetPokerTimeoutSettings(BLPokerTimeoutsSettingsEditable settings)
        {
            return await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_POKER_TIMEOUTS_SETTINGS,
                server,
                new object[] { settings.CreateTransport() },
                typeof(BLPokerTimeoutsSettings));
        }
    }
}
