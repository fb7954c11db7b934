// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>A group of a layout control; the control's Root is one.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
    }
}
