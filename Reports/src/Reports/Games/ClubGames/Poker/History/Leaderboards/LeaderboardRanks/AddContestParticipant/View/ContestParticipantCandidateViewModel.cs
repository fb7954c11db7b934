/*
 * Wraps a candidate as a found-user row. The base class gets the candidate's user for display,
 * while the whole candidate is kept so the add view model can read it back from a selection
 * message.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;

    internal class ContestParticipantCandidateViewModel : FoundUserViewModel
    {
        public ContestParticipantCandidateViewModel(ContestParticipantCandidate contestParticipantCandidate) : base(
            contestParticipantCandidate.User)
        {
            ContestParticipantCandidate = contestParticipantCandidate;
        }

        public ContestParticipantCandidate ContestParticipantCandidate { get; }
    }
}
