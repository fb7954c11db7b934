namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters
{
    /// <summary>
    /// Makes the text of a report cell from its value and its row.
    /// </summary>
    public abstract class StringValuePropertyFormatter<TValue> : IPropertyFormatter<TValue, string>
    {
        public abstract string Format(TValue value, BLReportBase context);
    }
}
