using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    /// <summary>
    /// The poker and Chinese poker games a tournament filter offers.
    /// </summary>
    [Serializable]
    internal class PokerChineseTournamentGamesMultiSelector : BaseGamesMultiSelector
    {
        private PokerChineseTournamentGamesMultiSelector()
        {
        }

        public PokerChineseTournamentGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerChineseGamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// Names of the chosen games (every game when none is chosen). The games config names no
        /// sub-games, so withSubGames narrows nothing.
        /// </summary>
        public IEnumerable<string> GetGameNames(bool? withSubGames)
        {
            return GetGameNames();
        }

        protected override BaseGameFilter<string> Create()
        {
            return new PokerChineseTournamentGamesMultiSelector();
        }
    }
}
