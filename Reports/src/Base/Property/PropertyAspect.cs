namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// The aspects of a report cell that a property descriptor formats.
    /// </summary>
    public enum PropertyAspect
    {
        Value,
        Description,
        Color,
        FontStyle,
        Icon,
        Progress
    }
}
