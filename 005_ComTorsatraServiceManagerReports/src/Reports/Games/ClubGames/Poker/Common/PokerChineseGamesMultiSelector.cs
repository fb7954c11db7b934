using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// Poker and Chinese poker games of the club tables, grouped by category.
    /// </summary>
    [Serializable]
    internal class PokerChineseGamesMultiSelector : GamesMultiSelector
    {
        private PokerChineseGamesMultiSelector()
        {
        }

        public PokerChineseGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerChineseGamesService(parameters.Server), parameters.Server)
        {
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

        protected override BaseGameFilter<string> Create()
        {
            return new PokerChineseGamesMultiSelector();
        }
    }
}
