/*
 * Builds category-keyed game groupings for the report filters. Games are fetched from the games
 * service for the given wallets, and optionally categories, then bucketed by category caption
 * through the categories service. The multi-wallet overloads merge games that share a caption into
 * one GameItem whose key lists every underlying game name. The single-wallet overload keeps one
 * combo item per game. Ordering is left to the categories service.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.Games;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using System.Collections.Generic;
    using System.Linq;

    internal class GroupedGamesService
    {
        private readonly GameCategoriesService gameCategoriesService;

        private readonly BaseGamesService gamesService;

        public GroupedGamesService(
            BaseGamesService gamesService,
            GameCategoriesService gameCategoriesService)
        {
            this.gamesService = gamesService;
            this.gameCategoriesService = gameCategoriesService;
        }

        /// <summary>
        /// Fetches, then groups. The category keys and the bucketing come entirely from
        /// GetGamesByCategoryCaptions; this method neither filters nor renames categories.
        /// </summary>
        private IDictionary<string, ICollection<BLBaseGame>> GetGamesByFilterCategories(
            IReadOnlyList<BLBaseGUID> walletIds,
            IReadOnlyList<BLBaseGUID> gameCategories)
        {
            var games = gamesService.GetGamesList(walletIds, gameCategories);

            return gameCategoriesService.GetGamesByCategoryCaptions(games);
        }

        public IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> GetGroupedGames(
            IReadOnlyList<BLBaseGUID> walletIds,
            IReadOnlyList<BLBaseGUID> gameCategories)
        {
            var gamesByFilterCategoriesDictionary = GetGamesByFilterCategories(walletIds, gameCategories);

            var result = new Dictionary<string, IReadOnlyList<GameItem<string>>>();

            foreach (var gamesGroup in gamesByFilterCategoriesDictionary)
            {
                // This map is recreated for each category, so the same caption in two categories
                // yields two separate items.
                var dictionary = new Dictionary<string, GameItem<string>>();

                foreach (var game in gamesGroup.Value)
                {
                    ICollection<string> nameList;
                    var gameName = game.Caption;
                    //games with unique names
                    if (dictionary.ContainsKey(gameName))
                    {
                        // Reuses the list owned by the existing GameItem, so the Add below grows
                        // that item's key in place.
                        nameList = dictionary[gameName].Key;
                    }
                    else
                    {
                        nameList = new List<string>();
                        var gameItem = new GameItem<string>(nameList, gameName);
                        dictionary.Add(gameName, gameItem);
                    }

                    // For example, games named a1 and a2 that are both captioned Ace in one group
                    // end up as a single item captioned Ace with key [a1, a2].
                    nameList.Add(game.Name);
                }

                result.Add(gamesGroup.Key, dictionary.Values.ToList());
            }

            return result;
        }

        public IReadOnlyDictionary<string, IReadOnlyList<GameItem<string>>> GetGroupedGames(IReadOnlyList<BLBaseGUID> walletIds)
        {
            // Passes an empty category array, not null.
            return GetGroupedGames(walletIds, new BLBaseGUID[0]);
        }

        public IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> GetGroupedGames(BLBaseGUID walletId)
        {
            // Unlike the multi-wallet path, games are not merged by caption. Each game becomes its
            // own combo item keyed by Name and shown by Caption, so duplicate captions appear as
            // separate entries.
            var games = gamesService.GetGamesList(walletId);

            var gamesByFilterCategories = gameCategoriesService.GetGamesByCategoryCaptions(games);

            var result = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<string>>>();

            foreach (var gamesGroup in gamesByFilterCategories)
            {
                var groupOfGames = gamesGroup.Value
                    .Select(game => new ComboDictionaryItem<string>(game.Name, game.Caption))
                    .ToList();

                result.Add(gamesGroup.Key, groupOfGames);
            }

            return result;
        }

        public IReadOnlyList<BLBaseGame> GetSortedGames(IReadOnlyList<BLBaseGame> games)
        {
            return gameCategoriesService.OrderGames(games);
        }
    }
}
