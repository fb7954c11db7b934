/*
 * Wraps the three server calls used by the participant window: searching candidates for a contest,
 * adding a participant, and setting a participant's points. Each call converts its arguments to
 * transport form and returns a task of the async call result, whose IsLoaded the callers check.
 * The last argument names the type the reply is read as.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    using System.Threading.Tasks;

    using AddContestParticipant;
    using BizLogic;
    using CommManagers;
    using Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using TransportLayer;
    using static CommManagers.MethodIdCM;

    internal class ContestParticipantRepository : BaseRepository
    {
        public ContestParticipantRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// playerLogin is the mask typed in the search box. The reply is read as
        /// ContestParticipantCandidates, which the search service casts back from Objects.
        /// </summary>
        public Task<AsyncCallEventArgs> FindContestParticipantCandidate(BLBaseGUID contestId, string playerLogin) =>
            SimplifiedServiceCall.AsyncCallTask(FIND_CONTEST_PARTICIPANT_CANDIDATE, server,
                new object[] { contestId.PrepareGuid(), playerLogin.PrepareString() },
                typeof(ContestParticipantCandidates));

        public Task<AsyncCallEventArgs> AddContestParticipant(BLBaseGUID contestId, BLBaseGUID playerId, decimal points)
            => SimplifiedServiceCall.AsyncCallTask(
                ADD_CONTEST_PARTICIPANT,
                server,
                new object[]
                {
                    new TAddContestParticipantArgs
                    {
                        contestGuid = contestId.PrepareGuid(),
                        playerGuid = playerId.PrepareGuid(),
                        points = ((decimal?) points).PrepareDecimal()
                    }
                },
                typeof(ContestParticipant));

        /// <summary>
        /// Identifies the participant by its own id alone, with no contest id, unlike adding.
        /// </summary>
        public Task<AsyncCallEventArgs> SetContestParticipantPoints(BLBaseGUID participantId, decimal points)
            => SimplifiedServiceCall.AsyncCallTask(
                SET_CONTEST_PARTICIPANT_POINTS,
                server,
                new object[]
                {
                    new TSetContestParticipantPointsArgs
                    {
                        participantGuid = participantId.PrepareGuid(),
                        points = ((decimal?) points).PrepareDecimal()
                    }
                },
                typeof(ContestParticipant));
    }
}
