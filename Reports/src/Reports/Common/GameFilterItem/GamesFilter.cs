using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Multi selector of the games of a games service, grouped by category; games of one category
    /// with the same caption are one item, and the names of the games chosen are the selection.
    /// </summary>
    [Serializable]
    internal abstract class GamesFilter : BaseGameFilter<string>, IGroupedMultiSelector
    {
        [NonSerialized]
        protected readonly BLSessionData sessionData;

        protected GamesFilter()
        {
        }

        protected GamesFilter(BaseGamesService gamesService, IServer server)
            : base(server)
        {
            sessionData = SessionDataCache.Instance[server];
            foreach (var category in GetGameCategoriesService().GetGamesByCategoryCaptions(gamesService.GetGames()))
            {
                var items = new Dictionary<string, GameItem<string>>();
                foreach (var game in category.Value)
                {
                    if (!items.TryGetValue(game.Caption, out GameItem<string> item))
                    {
                        items.Add(game.Caption, item = new GameItem<string>(new List<string>(), game.Caption));
                    }

                    item.Key.Add(game.Name);
                }

                gameCategoriesDictionary.Add(category.Key, items.Values.ToList());
            }
        }

        /// <summary>
        /// Names of the chosen games, every game of the selector when none is chosen.
        /// </summary>
        public IEnumerable<string> GetGameNames()
        {
            return GetGameNames(new BLBaseGUID[0]);
        }

        /// <summary>
        /// Names of the chosen games (every game of the selector when none is chosen) played from
        /// one of the wallets (any wallet when none is given).
        /// </summary>
        public IEnumerable<string> GetGameNames(IReadOnlyList<BLBaseGUID> walletIds)
        {
            IEnumerable<string> names = GetSelectedIds();
            if (!names.Any())
            {
                names = gameCategoriesDictionary.Values.SelectMany(items => items).SelectMany(item => item.Key).Distinct();
            }

            return names.Where(name => walletIds.Count == 0
                                       || (GamesConfig.GamesDictionary.TryGetValue(name, out var game) && walletIds.Contains(game.Wallet)));
        }

        protected virtual GameCategoriesService GetGameCategoriesService()
        {
            return new GameCategoriesService();
        }

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            get { return selectedGameItems; }
            set
            {
                selectedGameItems.Clear();
                selectedGameItems.AddRange(value.Cast<GameItem<string>>());
            }
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary =>
            gameCategoriesDictionary.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList());
    }
}
