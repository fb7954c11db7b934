using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Text field of a report object's property; an empty text is no value.
    /// </summary>
    public class TextGUIConverter : SimpleEditGUIConverter<string, TextEdit>
    {
        public TextGUIConverter(bool readOnly)
        {
            control = new TextEdit { ReadOnly = readOnly };
            Init();
        }

        public override string Value
        {
            get { return string.IsNullOrEmpty(control.Text) ? null : control.Text; }
            set { control.EditValue = value; }
        }
    }
}
