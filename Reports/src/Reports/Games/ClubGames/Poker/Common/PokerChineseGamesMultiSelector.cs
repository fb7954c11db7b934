/*
 * A serializable multi-selector of poker and Chinese poker games that reads its list from a
 * PokerChineseGamesService created for the selector's server.
 */
using System;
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
        /// <summary>
        /// Used only by Create to return a blank instance of this type. It passes no game service
        /// to the base.
        /// </summary>
        private PokerChineseGamesMultiSelector()
        {
        }

        public PokerChineseGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerChineseGamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            return new PokerChineseGamesMultiSelector();
        }
    }
}
