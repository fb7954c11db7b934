/*
 * Wraps a found tournament run for a search list whose text is the run's name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    /// <summary>
    /// A row of the tournament search.
    /// </summary>
    internal class FoundTournamentRow
    {
        public FoundTournamentRow(BLFoundTournament tournament)
        {
            Tournament = tournament;
        }

        public BLFoundTournament Tournament { get; }

        public override string ToString()
        {
            return Tournament.Name;
        }
    }
}
