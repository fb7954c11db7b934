using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Editor of one field of an object in the editors layout: the control shown and the field's
    /// value as the control holds it.
    /// </summary>
    public interface IGUIConverter
    {
        Control Control { get; }

        object Value { get; set; }

        event EventHandler EditValueChanged;

        void SetTooltip(string tooltip);
    }
}
