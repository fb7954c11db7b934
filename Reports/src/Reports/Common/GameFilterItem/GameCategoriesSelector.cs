using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// The revenue types a report can be narrowed to: the kinds of the server's own games, by
    /// their names in the games config, and each remote system, which stands for all its games.
    /// </summary>
    internal class GameCategoriesSelector : MultiSelector<object, string>
    {
        private readonly BLGamesConfig gamesConfig;

        public GameCategoriesSelector(IServer server) : this(SessionDataCache.Instance[server].GamesConfig)
        {
        }

        private GameCategoriesSelector(BLGamesConfig gamesConfig) : base(GetItems(gamesConfig))
        {
            this.gamesConfig = gamesConfig;
        }

        private static IReadOnlyDictionary<object, string> GetItems(BLGamesConfig gamesConfig)
        {
            var items = new Dictionary<object, string>();
            foreach (KeyValuePair<GameMetaType, string> gameMetaType in gamesConfig.GameMetaTypesDictionary.Where(pair => pair.Key != GameMetaType.Remote))
                items.Add(gameMetaType.Key, gameMetaType.Value);
            foreach (KeyValuePair<BLBaseGUID, BLRemoteSystemGames> remoteSystem in gamesConfig.RemoteSystemGamesDictionary)
                items.Add(remoteSystem.Key, remoteSystem.Value.Name);
            return items;
        }

        public IReadOnlyList<GameMetaType> GetGameMetaTypeIds()
        {
            return GetSelectedIds().OfType<GameMetaType>().ToList();
        }

        /// <summary>
        /// The games of the remote systems chosen.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> GetRemoteGameIds()
        {
            return GetSelectedIds().OfType<BLBaseGUID>().SelectMany(system => gamesConfig.RemoteSystemGamesDictionary[system].Games.Keys).ToList();
        }
    }
}
