/*
 * Turns a server search reply into a read-only list of candidates plus the total count from the
 * server. The total is kept separately from the list's own count.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using System.Collections.Generic;
    using System.Linq;

    using BizLogic;
    using TransportLayer;
    using Com.Torsatra.ServiceManager.Reports.Common;

    internal class ContestParticipantCandidates
    {
        public IReadOnlyList<ContestParticipantCandidate> Candidates { get; }

        public int TotalCount { get; }

        /// <summary>
        /// Each transport candidate has its guid and points converted and its user resolved against
        /// the given server. ToList copies the results, so later changes to the transport do not
        /// alter Candidates.
        /// </summary>
        protected ContestParticipantCandidates(TContestParticipantCandidatesList transport, IServer server)
        {
            Candidates = transport.candidates.Select(
                    candidate => new ContestParticipantCandidate(
                        candidate.participantGuid.GetBaseGUID(),
                        candidate.points.GetDecimal(),
                        candidate.user.GetUser(server)))
                .ToList().AsReadOnly();
            TotalCount = transport.totalCount;
        }
    }
}
