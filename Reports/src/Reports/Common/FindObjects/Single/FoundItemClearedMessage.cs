namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
    /// <summary>
    /// Sent when a search box's choice is cleared.
    /// </summary>
    internal class FoundItemClearedMessage
    {
    }
}
