namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Groups used for poker table attributes
    /// </summary>
    public enum PokerTableAttributeGroup
    {
        /// <summary>
        /// No explicit values are given, so the integers follow declaration order (Gameplay = 0,
        /// GameType = 4). Inserting a member shifts every value after it.
        /// </summary>
        Gameplay,
        OfcFantasy,
        Other,
        Seats,
        GameType
    }
}
