using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Several games chosen among those of a games service, grouped by category.
    /// </summary>
    [Serializable]
    internal class GamesMultiSelector : GamesFilter
    {
        protected GamesMultiSelector()
        {
        }

        public GamesMultiSelector(BaseGamesService gamesService, IServer server)
            : base(gamesService, server)
        {
        }

        protected override BaseGameFilter<string> Create()
        {
            return new GamesMultiSelector();
        }
    }
}
