namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    /// <summary>
    /// The checkable options of the windfall setting editor.
    /// </summary>
    internal enum WindfallOptionType
    {
        TournamentJackpot
    }
}
