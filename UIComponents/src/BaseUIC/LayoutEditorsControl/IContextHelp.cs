using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// An edited object or value with a documentation page; the editors layout shows a help icon
    /// that opens it.
    /// </summary>
    public interface IContextHelp
    {
        WebDocPage WebDocPage { get; }
    }
}
