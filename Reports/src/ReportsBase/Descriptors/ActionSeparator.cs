namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// Separates two groups of actions in a report's action menu.
    /// </summary>
    public class ActionSeparator : ITreeConfigActionItem
    {
    }
}
