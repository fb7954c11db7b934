/*
 * Supplies the poker games offered in a windfall history filter, by giving the shared games
 * multi-selector a poker tournament games service for the server from the selector parameters.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    /// <summary>
    /// The poker games a windfall history filter offers.
    /// </summary>
    [Serializable]
    internal class PokerWindfallGamesMultiSelector : BaseGamesMultiSelector
    {
        /// <summary>
        /// Used only by Create; it passes nothing to the base.
        /// </summary>
        private PokerWindfallGamesMultiSelector()
        {
        }

        public PokerWindfallGamesMultiSelector(SelectorParameters parameters)
            : base(new PokerTournamentGamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// Returns an instance made with the parameterless constructor, so the new selector carries
        /// no games service and no server of its own.
        /// </summary>
        protected override BaseGameFilter<string> Create()
        {
            return new PokerWindfallGamesMultiSelector();
        }
    }
}
