using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Editor of a field of type T shown in a control of type TControl, which the subclass creates
    /// in its constructor.
    /// </summary>
    public abstract class BaseGUIConverter<T, TControl> : IGUIConverter
        where TControl : Control
    {
        protected TControl control;

        public event EventHandler EditValueChanged;

        public TControl Control => control;

        Control IGUIConverter.Control => control;

        public abstract T Value { get; set; }

        object IGUIConverter.Value
        {
            get => Value;
            set => Value = value == null ? default : (T)value;
        }

        public virtual void SetTooltip(string tooltip)
        {
            ToolTipController.DefaultController.SetToolTip(control, tooltip);
        }

        protected void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
