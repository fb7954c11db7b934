/*
 * Filters reports by several Chinese poker games at once. The public constructor gives the base
 * multi-selector a nested games service bound to the same server. That service differs from its
 * base only by narrowing the game metadata types to ChinesePoker.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Several of the Chinese poker games chosen, grouped by category.
    /// </summary>
    [Serializable]
    internal class ChineseGamesFilter : GamesMultiSelector
    {
        /// <summary>
        /// Only Create calls this constructor; it passes no games service or server to the base.
        /// </summary>
        private ChineseGamesFilter()
        {
        }

        public ChineseGamesFilter(SelectorParameters parameters)
            : base(new GamesService(parameters.Server), parameters.Server)
        {
        }

        /// <summary>
        /// Returns a new instance through the parameterless constructor, not a copy of this one's
        /// service or server.
        /// </summary>
        protected override BaseGameFilter<string> Create()
        {
            return new ChineseGamesFilter();
        }

        private class GamesService : BaseGamesService
        {
            public GamesService(IServer server) : base(server)
            {
            }

            /// <summary>
            /// A new one-element array is built on every read, so callers never share or change one
            /// instance.
            /// </summary>
            protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.ChinesePoker };
        }
    }
}
