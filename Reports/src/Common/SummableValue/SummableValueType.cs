namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// What a counted SummableValue counts.
    /// </summary>
    public enum SummableValueType
    {
        Ticket
    }
}
