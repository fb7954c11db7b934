namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
    /// <summary>
    /// Sent when the tournament's game is chosen: its family and whether it can be played with
    /// boost.
    /// </summary>
    internal class PokeGameChangedMessage
    {
        public PokeGameChangedMessage(TournamentType tournamentType, bool boost)
        {
            TournamentType = tournamentType;
            Boost = boost;
        }

        public TournamentType TournamentType { get; }

        public bool Boost { get; }
    }
}
