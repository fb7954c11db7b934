namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes
{
    /// <summary>
    /// The tooltip of a cell of player attributes.
    /// </summary>
    public abstract class AttributesValueDescriptionFormatter<TValue> : AttributesFormatter<TValue>
    {
    }
}
