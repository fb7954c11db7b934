/*
 * Holds a contest's id, name, status and optional finish date; all four are set once by the
 * constructor and cannot change afterwards, since the properties have no setters.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using System;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;

    /// <summary>
    /// The contest that a setting runs now, as the settings list shows it.
    /// </summary>
    internal class CurrentContest
    {
        public CurrentContest(BLBaseGUID id, DateTime? finishDate, string name, ContestStatus status)
        {
            this.Id = id;
            this.FinishDate = finishDate;
            this.Name = name;
            this.Status = status;
        }

        public BLBaseGUID Id { get; }

        /// <summary>
        /// May be null; the value is kept exactly as the constructor receives it.
        /// </summary>
        public DateTime? FinishDate { get; }

        public string Name { get; }

        public ContestStatus Status { get; }
    }
}
