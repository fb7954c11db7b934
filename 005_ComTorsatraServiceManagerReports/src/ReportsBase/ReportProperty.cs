using System.ComponentModel;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A shown property of a report: a column of the rows or a field of the filter.
    /// </summary>
    public class ReportProperty
    {
        public ReportProperty(PropertyInfo property)
        {
            Property = property;
            Caption = property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? property.Name;
            Visible = property.GetCustomAttribute<DefaultHiddenAttribute>() == null;
        }

        public PropertyInfo Property { get; }

        public string Name => Property.Name;

        public string Caption { get; }

        /// <summary>
        /// False for a column hidden until the admin shows it ([DefaultHidden]).
        /// </summary>
        public bool Visible { get; set; }

        public object GetValue(object component)
        {
            return Property.GetValue(component);
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
