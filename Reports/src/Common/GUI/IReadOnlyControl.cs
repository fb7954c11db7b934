namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// A control whose editors can be locked so that the user only looks at the values.
    /// </summary>
    public interface IReadOnlyControl
    {
        bool ReadOnly { get; set; }
    }
}
