namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    /// <summary>
    /// A levels structure as the settings editor offers it for a tournament.
    /// </summary>
    internal class PokerLevelsStructureDictionaryItem
    {
    }
}
