using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// How a date field is edited.
    /// </summary>
    [Flags]
    public enum DateTimeGuiConverterOptions
    {
        Default = 0,
        IsReadOnly = 1
    }
}
