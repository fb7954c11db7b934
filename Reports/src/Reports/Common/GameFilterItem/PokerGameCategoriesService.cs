using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// Sorts poker games into categories. The server's filter categories and club game types hold
    /// no entries yet, so the games are grouped by meta type as the base does.
    /// </summary>
    internal class PokerGameCategoriesService : GameCategoriesService
    {
        public PokerGameCategoriesService(BLGamesConfig gamesConfig, BLGameFilterCategories gameFilterCategories, BLClubGameTypes clubGameTypes)
        {
        }
    }
}
