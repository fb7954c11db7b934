namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// What an editing window is opened for.
    /// </summary>
    public enum OperationType
    {
        Create,
        Edit,
        View,
        Clone
    }
}
