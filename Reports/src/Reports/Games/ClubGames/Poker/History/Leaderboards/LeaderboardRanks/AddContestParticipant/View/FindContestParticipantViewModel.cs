/*
 * Search box view model for contest candidates. The base class runs searches through the given
 * service and messenger. Each result is wrapped as a candidate view model, the type the add view
 * model listens for in selection messages.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
    using DevExpress.Mvvm;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

    internal class FindContestParticipantViewModel : FindSingleObjectViewModel<ContestParticipantCandidate,
        ContestParticipantCandidateViewModel>
    {
        public FindContestParticipantViewModel(FindContestParticipantService findContestParticipantService, IMessenger messenger) :
            base(findContestParticipantService, messenger)
        {
        }

        protected override ContestParticipantCandidateViewModel CreateItemViewModel(ContestParticipantCandidate row)
            => new(row);
    }
}
