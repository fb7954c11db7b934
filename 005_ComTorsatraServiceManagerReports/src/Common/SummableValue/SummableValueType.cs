namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// What a summable value other than money counts.
    /// </summary>
    public enum SummableValueType
    {
        Ticket
    }
}
