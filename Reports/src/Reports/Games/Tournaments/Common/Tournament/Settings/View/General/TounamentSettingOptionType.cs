namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// The checkable options of the tournament settings editor.
    /// </summary>
    internal enum TounamentSettingOptionType
    {
        Boost,
        KickInactivePlayers,
        MultiEntry,
        Shootout
    }
}
