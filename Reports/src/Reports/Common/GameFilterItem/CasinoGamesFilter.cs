/*
 * Casino games selector that passes the games multi selector a games service limited to the casino
 * meta type.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Several of the casino games chosen, grouped by category.
    /// </summary>
    [Serializable]
    internal class CasinoGamesFilter : GamesMultiSelector
    {
        /// <summary>
        /// Used only by Create, which the base Clone calls to get an empty copy.
        /// </summary>
        private CasinoGamesFilter()
        {
        }

        public CasinoGamesFilter(SelectorParameters parameters)
            : base(new GamesService(parameters.Server), parameters.Server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            return new CasinoGamesFilter();
        }

        private class GamesService : BaseGamesService
        {
            public GamesService(IServer server) : base(server)
            {
            }

            /// <summary>
            /// Returns a new array on each read, holding only Casino.
            /// </summary>
            protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Casino };
        }
    }
}
