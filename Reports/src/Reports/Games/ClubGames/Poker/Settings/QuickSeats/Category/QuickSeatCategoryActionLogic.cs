/*
 * Builds the blocks editor for one quick seat category on one server and shows it. CreateViewModel
 * gives the view model an init service and a category service. The category service rests on
 * repositories for quick seats, used tags, access rules and internal links, plus a session
 * context, all bound to the same server. Call hands that view model to a new window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// Opens the editor of a category's blocks.
    /// </summary>
    internal class QuickSeatCategoryActionLogic
    {
        private readonly BLBaseGUID categoryId;
        private readonly IServer server;

        public QuickSeatCategoryActionLogic(BLBaseGUID categoryId, IServer server)
        {
            this.categoryId = categoryId;
            this.server = server;
        }

        public QuickSeatCategoryViewModel CreateViewModel()
        {
            // Each call builds a fresh set of services and repositories, so two editors opened
            // this way share no state through this class.
            return new QuickSeatCategoryViewModel(categoryId, new QuickSeatCategoryInitService(server),
                new QuickSeatCategoryService(new QuickSeatRepository(server), new UsedTagsRepository(server), new AccessRuleRepository(server),
                    new InternalLinksDataService(server), new SessionContext(server)));
        }

        /// <summary>
        /// The window is modeless, since Show returns at once.
        /// </summary>
        public void Call()
        {
            new QuickSeatCategoryWindow(CreateViewModel()).Show();
        }
    }
}
