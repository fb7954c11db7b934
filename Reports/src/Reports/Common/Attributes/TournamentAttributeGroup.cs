namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Groups used for poker tournament attributes
    /// </summary>
    public enum TournamentAttributeGroup
    {
        /// <summary>
        /// The integers follow declaration order (Contributions = 0, Satellites = 7). Inserting a
        /// member shifts every value after it.
        /// </summary>
        Contributions,
        Gameplay,
        OfcFantasy,
        Other,
        Seats,
        GameType,
        Prizes,
        Satellites,
    }
}
