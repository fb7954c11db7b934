/*
 * Immutable record of a player found for a contest, holding the participant id, points and user.
 * The view model treats a null participant id as a player not yet in the contest.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using BizLogic;
    using Users.Common;

    internal class ContestParticipantCandidate
    {
        public ContestParticipantCandidate(BLBaseGUID participantId, decimal points, BLUser user)
        {
            ParticipantId = participantId;
            Points = points;
            User = user;
        }

        public BLBaseGUID ParticipantId { get; }

        public decimal Points { get; }

        public BLUser User { get; }
    }
}
