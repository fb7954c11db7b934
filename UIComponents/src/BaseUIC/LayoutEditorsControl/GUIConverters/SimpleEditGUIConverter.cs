using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Converter over one DevExpress editor; Init, called once the subclass has created the
    /// editor, passes the editor's changes on.
    /// </summary>
    public abstract class SimpleEditGUIConverter<T, TEdit> : BaseGUIConverter<T, TEdit>
        where TEdit : BaseEdit
    {
        protected void Init()
        {
            control.EditValueChanged += (sender, args) => OnEditValueChanged();
        }

        public override void SetTooltip(string tooltip)
        {
            control.ToolTip = tooltip;
        }
    }
}
