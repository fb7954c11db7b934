/*
 * Provides what the play limits editor needs. Reading and saving the limits go straight through
 * PlayLimitRepository. GetPlayLimitData builds the choice lists from the per-server session data,
 * the shared dictionaries and one server call for player group names. The editor's view model
 * calls GetPlayLimitData before GetPlayLimits when it loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    /// <summary>
    /// What the play limits editor reads and saves: the limits, and the names it offers for them
    /// (game types, kinds of games, client groups, player groups) with the most seats of each kind.
    /// </summary>
    internal class PlayLimitService
    {
        private readonly IServer server;
        private readonly PlayLimitRepository repository;

        public PlayLimitService(IServer server)
        {
            this.server = server;
            repository = new PlayLimitRepository(server);
        }

        public Task<IReadOnlyList<PlayLimit>> GetPlayLimits()
        {
            return repository.GetPlayLimitsForEdit();
        }

        public Task<bool> Save(IEnumerable<PlayLimit> playLimits)
        {
            return repository.SetPlayLimits(playLimits);
        }

        public async Task<PlayLimitData> GetPlayLimitData()
        {
            // The seat counts below use this server's cached games configuration: poker comes from
            // the poker games and Club from the rummy games. DefaultIfEmpty makes a kind with no
            // games count 0 where Max would otherwise throw, and poker tables of 6 and 9 seats
            // give 9.
            BLSessionData sessionData = SessionDataCache.Instance[server];
            AllDictionaries dictionaries = AllDictionaries.Instance;
            GUIDDictionary metaTypeNames = dictionaries.GetDictionary(DictionariesEnum.DYID_PLAY_LIMITS_GAME_META_TYPE, server);
            // A kind of games offers as many seats as its largest table game.
            var maxSeats = new Dictionary<GameMetaType, int>
            {
                [GameMetaType.Poker] = sessionData.GamesConfig.PokerGamesDictionary.Values.OfType<BLBaseClubGame>().Select(game => game.MaxSeats).DefaultIfEmpty().Max(),
                [GameMetaType.Club] = sessionData.GamesConfig.RummyGamesDictionary.Values.OfType<BLBaseClubGame>().Select(game => game.MaxSeats).DefaultIfEmpty().Max()
            };
            // If this call does not load, the editor still opens, with an empty player group list;
            // otherwise the groups are ordered by their own comparison.
            DictionaryServiceResult<BLPlayerGroupName> groups = await DictionarySimplifiedServiceCall.AsyncCallTask<BLPlayerGroupName>(
                DictionaryServiceMethodIdCM.LIST_PLAYER_GROUPS_NAMES, server);
            // Game kind names arrive keyed by id and are re-keyed by GameMetaType through the
            // session's constants.
            return new PlayLimitData
            {
                GameTypeNames = dictionaries.GetDictionary(DictionariesEnum.DYID_PLAY_LIMITS_GAME_TYPE, server),
                GameMetaTypeNames = new GameMetaTypeEnumConverter(sessionData.Constants.GameMetaTypes).ConvertDictionary(metaTypeNames),
                MaxSeats = maxSeats,
                ClientGroupNames = dictionaries.GetDictionary(DictionariesEnum.DYID_PLAY_LIMITS_CLIENT_GROUP, server),
                PlayerGroupNames = groups.IsLoaded ? groups.Objects.OrderBy(group => group).ToList() : new List<BLPlayerGroupName>(),
                WebDocPageUrl = new WebDocPageUrl(server.Url)
            };
        }
    }
}
