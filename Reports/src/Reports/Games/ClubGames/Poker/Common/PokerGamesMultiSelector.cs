/*
 * A serializable multi-selector of poker games whose list comes from its own private GamesService,
 * limited to the Poker meta type. It works like PokerBoostGamesMultiSelector, but the service
 * class is nested here and not shared.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// Several of the poker games of the club tables chosen, grouped by category.
    /// </summary>
    [Serializable]
    internal class PokerGamesMultiSelector : GamesMultiSelector
    {
        /// <summary>
        /// Used only by Create to make a blank instance of this selector type. It sets no service.
        /// </summary>
        private PokerGamesMultiSelector()
        {
        }

        public PokerGamesMultiSelector(SelectorParameters parameters)
            : base(new GamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            return new PokerGamesMultiSelector();
        }

        /// <summary>
        /// Private to this selector. It gives the same poker-only meta types as
        /// PokerBoostGamesService, so a change to one does not reach the other.
        /// </summary>
        private class GamesService : BaseGamesService
        {
            public GamesService(IServer server) : base(server)
            {
            }

            protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker };
        }
    }
}
