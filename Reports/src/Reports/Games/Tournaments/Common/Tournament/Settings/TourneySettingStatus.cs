namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// The statuses of a tournament setting that the client acts on.
    /// </summary>
    internal enum TourneySettingStatus
    {
        Virgin,
        Closed
    }
}
