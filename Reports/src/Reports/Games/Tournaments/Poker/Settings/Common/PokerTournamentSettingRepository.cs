using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    /// <summary>
    /// Loads and saves poker and Chinese poker tournament settings.
    /// </summary>
    internal class PokerTournamentSettingRepository : BaseRepository
    {
        public PokerTournamentSettingRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The settings of the ids, as the type given (a Chinese poker setting as its own type).
        /// </summary>
        public Task<AsyncCallEventArgs> GetTournamentSettings(IEnumerable<BLBaseGUID> ids, Type type)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS_BY_GUIDS, server,
                new object[] { new TIdListFilter { idList = TLConverter.PrepareGUIDArray(ids) } },
                new[] { type, typeof(BLChinesePokerTournamentSetting) });
        }

        /// <summary>
        /// Saves the setting; the reports that show settings as the type given reload.
        /// </summary>
        public Task<AsyncCallEventArgs> SetTournamentSetting(BLBaseTournamentSetting setting, Type shownAs)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_POKER_TOURNAMENT_SETTINGS, server,
                new object[] { setting.CreateTransport() }, shownAs);
        }
    }
}
