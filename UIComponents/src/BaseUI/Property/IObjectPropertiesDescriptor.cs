namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    /// <summary>
    /// How the properties of an object are shown, found by property name.
    /// (In UIComponents beside IPropertyDescriptor, which takes BizLogic's IServer.)
    /// </summary>
    public interface IObjectPropertiesDescriptor
    {
        /// <summary>
        /// The colour of all the object's fields; null when each field keeps its own.
        /// </summary>
        IColorFormatter ColorFormatter { get; }

        /// <summary>
        /// Null when the property has no descriptor.
        /// </summary>
        IPropertyDescriptor GetPropertyDescriptor(string propertyName);
    }
}
