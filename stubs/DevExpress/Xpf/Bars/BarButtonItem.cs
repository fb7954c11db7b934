// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Bars
{
    /// <summary>A button of a bar or menu.</summary>
    public class BarButtonItem : BarItem
    {
    }
}
