namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes
{
    /// <summary>
    /// The text of a cell of player attributes.
    /// </summary>
    public abstract class AttributesValueFormatter<TValue> : AttributesFormatter<TValue>
    {
    }
}
