using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// Composite control placed as one field of the editors layout, which aligns the field's
    /// caption as the control asks.
    /// </summary>
    public interface ILayoutIntegratedControl
    {
        VertAlignment ItemCaptionVertAlignment { get; }
    }
}
