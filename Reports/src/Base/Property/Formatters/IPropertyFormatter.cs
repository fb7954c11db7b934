namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters
{
    /// <summary>
    /// Makes one aspect (text, colour, tooltip...) of a report cell from its value and its row.
    /// </summary>
    public interface IPropertyFormatter<in TValue, out TResult>
    {
        TResult Format(TValue value, BLReportBase context);
    }
}
