/*
 * Game filter for remote systems. Each remote system becomes a category whose entries are games
 * merged by caption, and the selection is turned into game GUIDs for report queries. The public
 * constructor builds the categories from GamesConfig and then selects every item, so a new filter
 * starts fully selected. The IGroupedMultiSelector members expose the same categories and
 * selection as plain objects for the grouped selector GUI.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.Games;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    internal class RemoteGamesFilter : BaseGameFilter<BLBaseGUID>, IGroupedMultiSelector
    {
        /// <summary>
        /// Used by Create. It does not call Init, so no remote system categories are added here.
        /// </summary>
        private RemoteGamesFilter()
        {
        }

        public RemoteGamesFilter(SelectorParameters parameters)
            : base(parameters.Server)
        {
            // Init must run before the loop below, because the loop selects the categories that
            // Init adds.
            this.Init();
            foreach (var collection in gameCategoriesDictionary.Values)
            {
                selectedGameItems.AddRange(collection);
            }
        }

        protected override BaseGameFilter<BLBaseGUID> Create()
        {
            return new RemoteGamesFilter();
        }

        private void Init()
        {
            // SortedDictionary orders remote systems by name, so categories are added
            // alphabetically. Add throws if two systems share a name.
            var gameCategoriesDictionaryTemp = new SortedDictionary<string, ICollection<BLRemoteGame>>();
            foreach (var remoteSystemGames in GamesConfig.RemoteSystemGamesDictionary.Values)
            {
                gameCategoriesDictionaryTemp.Add(remoteSystemGames.Name, remoteSystemGames.Games.Values);
            }

            foreach (var pair in gameCategoriesDictionaryTemp)
            {
                AddRemoteSystem(pair.Key, pair.Value);
            }
        }

        private void AddRemoteSystem(string remoteSystemName, ICollection<BLRemoteGame> games)
        {
            // A system with a null or empty game collection gets no category at all.
            if ((games == null) || !games.Any())
            {
                return;
            }

            var dictionary = new Dictionary<string, GameItem<BLBaseGUID>>();
            foreach (var game in games)
            {
                ICollection<BLBaseGUID> gameIds;
                //for remote systems required unique names
                var gameName = game.Caption;
                //games with unique names
                if (dictionary.ContainsKey(gameName))
                {
                    // Reuses the list inside the existing item, so the guid added below lands in
                    // that item's key.
                    gameIds = dictionary[gameName].Key;
                }
                else
                {
                    gameIds = new List<BLBaseGUID>();
                    var gameItem = new GameItem<BLBaseGUID>(gameIds, gameName);
                    dictionary.Add(gameName, gameItem);
                }

                // For example, two games captioned Roulette with guids g1 and g2 become one item,
                // Roulette, holding [g1, g2].
                gameIds.Add(game.Guid);
            }

            var gameItems = dictionary.Values.ToList();
            // Uses GameItem's own comparison to order the items within a system.
            gameItems.Sort();

            gameCategoriesDictionary.Add(remoteSystemName, gameItems);
        }

        public IReadOnlyList<BLBaseGUID> GetGameIds(IReadOnlyList<BLBaseGUID> walletIds)
        {
            if (walletIds is null)
            {
                throw new ArgumentNullException(nameof(walletIds));
            }

            var selectedIds = GetSelectedIds();
            // The two emptiness flags choose among four cases. Neither set returns every remote
            // game key. Only game ids returns those ids. Only wallet ids returns all games of
            // those wallets. Both set returns the config lookup for both.
            var noWalletIdsSelected = walletIds.Any() == false;
            var noGameIdsSelected = selectedIds.Any() == false;

            if (noWalletIdsSelected && noGameIdsSelected)
            {
                //no game ids and no wallet ids are selected - all games for current user
                return GamesConfig.RemoteGamesDictionary.Keys.ToList();
            }
            else if (noWalletIdsSelected)
            {
                // The selected ids are returned as they are, without checking them against
                // GamesConfig.
                return selectedIds;
            }
            else if (noGameIdsSelected)
            {
                //no game ids selected - games for specified wallet ids
                return GamesConfig.GetRemoteGamesDictionary(walletIds).Keys.ToList();
            }

            //games and ids are selected
            return GamesConfig.GetRemoteGamesDictionary(selectedIds, walletIds).Keys.ToList();
        }

        IReadOnlyList<object> IGroupedMultiSelector.SelectedItems
        {
            get { return selectedGameItems; }

            set
            {
                this.selectedGameItems.Clear();
                // Clear runs before the cast. A null value or a non-GameItem<BLBaseGUID> element
                // therefore throws after the old selection is already gone.
                this.selectedGameItems.AddRange(value.Cast<GameItem<BLBaseGUID>>().ToList());
            }
        }

        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedMultiSelector.Dictionary
        {
            get
            {
                // Builds a new dictionary with new lists on every get, so changing the result does
                // not change gameCategoriesDictionary.
                return gameCategoriesDictionary.ToDictionary(pair => (object)pair.Key, pair => pair.Value.Cast<object>().ToList() as IReadOnlyList<object>);
            }
        }
    }
}
