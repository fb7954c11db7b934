/*
 * Base for poker game filters that gives GamesFilter a poker-specific category service, built from
 * the games config and the session's filter categories and club game types.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.Games;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

    internal abstract class PokerGamesFilter : GamesFilter
    {
        protected PokerGamesFilter()
        {
        }

        protected PokerGamesFilter(BaseGamesService gamesService, IServer server)
            : base(gamesService, server)
        {
        }

        protected override GameCategoriesService GetGameCategoriesService()
        {
            // A new service instance is built on every call.
            return new PokerGameCategoriesService(GamesConfig, sessionData.Constants.GameFilterCategories, sessionData.Constants.ClubGameTypes);
        }
    }
}
