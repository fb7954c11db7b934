/*
 * Games multi-selector limited to Chinese poker tournament games by way of
 * ChinesePokerTournamentGamesService.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common
{
    /// <summary>
    /// GamesMultiSelector that works with Chinese poker tournament games
    /// </summary>
    internal class ChinesePokerTournamentGamesMultiSelector : GamesMultiSelector
    {
        /// <summary>
        /// Leaves out the service and server that the public constructor passes to the base class;
        /// Create is its only caller here.
        /// </summary>
        private ChinesePokerTournamentGamesMultiSelector()
        {

        }

        public ChinesePokerTournamentGamesMultiSelector(SelectorParameters parameters) :
            base(new ChinesePokerTournamentGamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// Each call returns a new instance built with the parameterless constructor.
        /// </summary>
        protected override BaseGameFilter<string> Create()
        {
            return new ChinesePokerTournamentGamesMultiSelector();
        }
    }
}
