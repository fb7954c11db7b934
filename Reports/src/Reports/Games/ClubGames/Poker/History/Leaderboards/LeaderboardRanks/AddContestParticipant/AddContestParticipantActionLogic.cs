/*
 * Builds and shows the participant window, either to add a player to a contest or to change a
 * participant's leaderboard points. The constructor creates one repository for the server and
 * shares it between the search service and the window's view model, so searches and saves use the
 * same repository. Both public entry points call Show first. Show points the search service at the
 * contest and connects the search view model to the main view model through a new messenger. Each
 * entry point then switches the returned view model into add or edit mode.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using BizLogic;
    using Global.Tools.ImportOperations;
    using LeaderboardRanks;
    using Users.Common;
    using View;
    using DevExpress.Mvvm;

    internal class AddContestParticipantActionLogic
    {
        private readonly ContestParticipantRepository contestParticipantRepository;
        private readonly FindContestParticipantService findContestParticipantService;
        private readonly ImportOperationsNavigationService importOperationsNavigationService;

        public AddContestParticipantActionLogic(IServer server)
        {
            contestParticipantRepository = new ContestParticipantRepository(server);
            findContestParticipantService = new FindContestParticipantService(contestParticipantRepository);
            importOperationsNavigationService = new ImportOperationsNavigationService(server);
        }

        public void AddParticipant(BLBaseGUID contestId, string contestName)
        {
            var viewModel = Show(contestId);
            viewModel.AddParticipant(contestId, contestName);
        }

        public void EditLbp(ContestParticipantReportBase contestParticipantReport)
        {
            var contestParticipantCandidate = new ContestParticipantCandidate(contestParticipantReport.Guid,
                contestParticipantReport.Points, contestParticipantReport.User);
            var contestId = contestParticipantReport.ContestId;
            var viewModel = Show(contestId);
            viewModel.EditLbp(contestId, contestParticipantReport.ContestName, contestParticipantCandidate);
        }

        /// <summary>
        /// The contest id has to be set on the search service before the window appears, because
        /// each search the user runs sends it as the contest to query. The view model is switched
        /// into its mode only after view.Show() returns.
        /// </summary>
        private AddContestParticipantViewModel Show(BLBaseGUID contestId)
        {
            findContestParticipantService.ContestId = contestId;
            
            // Each window gets its own messenger, so selection and clear messages published here
            // reach only the view models registered on this instance.
            var messenger = new Messenger();
            var findPlayerViewModel = new FindContestParticipantViewModel(findContestParticipantService, messenger);
            var viewModel = new AddContestParticipantViewModel(findPlayerViewModel, contestParticipantRepository,
                importOperationsNavigationService, messenger);
            var view = new AddContestParticipantWindow(viewModel);
            view.Show();
            return viewModel;
        }
    }
}
