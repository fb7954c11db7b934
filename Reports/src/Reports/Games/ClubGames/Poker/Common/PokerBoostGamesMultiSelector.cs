/*
 * A serializable multi-selector of poker games that reads its game list from a
 * PokerBoostGamesService created for the selector's server.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// Poker games of the boost pools, grouped by category.
    /// </summary>
    [Serializable]
    internal class PokerBoostGamesMultiSelector : GamesMultiSelector
    {
        /// <summary>
        /// Used only by Create to return a blank instance of this exact type. It hands no game
        /// service to the base.
        /// </summary>
        private PokerBoostGamesMultiSelector()
        {
        }

        public PokerBoostGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerBoostGamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            return new PokerBoostGamesMultiSelector();
        }
    }
}
