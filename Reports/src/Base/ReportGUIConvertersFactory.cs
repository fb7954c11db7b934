using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Makes the editors of the reports' objects: a date field for dates, a text field for the
    /// rest; both read-only when the property is.
    /// </summary>
    public class ReportGUIConvertersFactory : IGUIConvertersFactory
    {
        public IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData,
            IFormatProvider formatProvider, bool readOnly, bool isCardView, object value)
        {
            Type type = Nullable.GetUnderlyingType(propDesc.PropertyType) ?? propDesc.PropertyType;
            if (type == typeof(DateTime))
                return new DateTimeGUIConverter(null, readOnly ? DateTimeGuiConverterOptions.IsReadOnly : DateTimeGuiConverterOptions.Default);
            return new TextGUIConverter(readOnly);
        }
    }
}
