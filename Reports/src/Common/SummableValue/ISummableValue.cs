namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// A value that totals add up, grouped by its Key.
    /// </summary>
    public interface ISummableValue
    {
        ISummableValueKey Key { get; }

        ISummableValue Add(ISummableValue value);

        ISummableValue Divide(int count);
    }
}
