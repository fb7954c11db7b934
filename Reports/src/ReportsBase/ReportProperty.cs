using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A shown property of a report: a column of the rows or a field of the filter, shown as its
    /// property descriptor formats it.
    /// </summary>
    public class ReportProperty
    {
        public ReportProperty(PropertyInfo property, Type ownerType)
        {
            Property = property;
            Descriptor = ReportPropertyDescriptors.GetPropertyDescriptor(ownerType, property.Name, property.PropertyType);
            Caption = property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? property.Name;
            Visible = property.GetCustomAttribute<DefaultHiddenAttribute>() == null;
            AllowSort = property.GetCustomAttribute<AllowSortAttribute>()?.AllowSort ?? true;
        }

        public PropertyInfo Property { get; }

        /// <summary>
        /// How the value is formatted; null shows it as it is.
        /// </summary>
        public IReportPropertyDescriptor Descriptor { get; }

        public string Name => Property.Name;

        public string Caption { get; }

        /// <summary>
        /// False for a column hidden until the admin shows it ([DefaultHidden]).
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// False for a column the grid does not sort by ([AllowSort(false)]).
        /// </summary>
        public bool AllowSort { get; }

        public object GetValue(object component)
        {
            return Property.GetValue(component);
        }

        /// <summary>
        /// The value as the cell shows it.
        /// </summary>
        public object GetDisplayValue(object component)
        {
            object value = GetValue(component);
            return Descriptor != null && Descriptor.HasFormatter(PropertyAspect.Value)
                ? Descriptor.Format(PropertyAspect.Value, value, component as BLReportBase)
                : value;
        }

        public string GetDescription(object component)
        {
            return Descriptor?.Format(PropertyAspect.Description, GetValue(component), component as BLReportBase) as string;
        }

        public Color? GetColor(object component)
        {
            return Descriptor?.Format(PropertyAspect.Color, GetValue(component), component as BLReportBase) as Color?
                ?? (component is BLReportBase row ? ReportPropertyDescriptors.GetObjectDescriptor(row.GetType())?.GetRowColor(row) : null);
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
