using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Makes the editor of one property of the object that the editors layout shows, from the
    /// property, its descriptor (may be null), its input rule (may be null) and its current value.
    /// </summary>
    public interface IGUIConvertersFactory
    {
        IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData,
            IFormatProvider formatProvider, bool readOnly, bool isCardView, object value);
    }
}
