/*
 * Search service behind the participant search box. It sends the contest id and the typed mask to
 * the repository, then returns the matches with the server's total count. It also raises OnFound
 * with the outcome. ContestId has to be set before Find runs; the action logic sets it before
 * showing the window.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

    internal class FindContestParticipantService : IFindSingleObjectService<ContestParticipantCandidate>
    {
        private readonly ContestParticipantRepository contestParticipantRepository;

        public FindContestParticipantService(ContestParticipantRepository contestParticipantRepository)
        {
            this.contestParticipantRepository = contestParticipantRepository;
        }

        public BLBaseGUID ContestId { get; set; }

        public async Task<FindObjects<ContestParticipantCandidate>> Find(string? mask)
        {
            var asyncCallEventArgs =
                await contestParticipantRepository.FindContestParticipantCandidate(ContestId, mask);
            if (asyncCallEventArgs.IsLoaded)
            {
                // Only the first returned object is read as the candidate list; First throws if a
                // loaded result holds no objects.
                var candidates = asyncCallEventArgs.Objects
                    .Cast<ContestParticipantCandidates>()
                    .First();
                var items = candidates.Candidates;
                // The int argument is always 0 here. On success subscribers get true and the
                // items; on failure they get false and null, and Find returns an empty
                // FindObjects.
                OnFound?.Invoke(true, 0, items);
                return new FindObjects<ContestParticipantCandidate>(items, candidates.TotalCount);
            }

            OnFound?.Invoke(false, 0, null);
            return new FindObjects<ContestParticipantCandidate>();
        }

        public event Action<bool, int, IReadOnlyList<ContestParticipantCandidate>> OnFound;
    }
}
