namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// What a summable value is counted in; values are summed only with values of an equal key.
    /// </summary>
    public interface ISummableValueKey
    {
    }
}
