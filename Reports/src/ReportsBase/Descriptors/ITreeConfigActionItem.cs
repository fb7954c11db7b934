namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// An entry of a report's action menu: an action or a separator.
    /// </summary>
    public interface ITreeConfigActionItem
    {
    }
}
