namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    /// <summary>
    /// A property value that wraps the value its editor works on.
    /// </summary>
    public interface IReportValue
    {
        object Value { get; }
    }
}
