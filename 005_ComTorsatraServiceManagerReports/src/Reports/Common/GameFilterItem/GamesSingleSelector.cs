namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    /// <summary>
    /// The one game a setting is played with, chosen among the games offered.
    /// </summary>
    internal class GamesSingleSelector
    {
    }
}
