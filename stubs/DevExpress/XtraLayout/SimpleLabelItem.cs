// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Layout item showing only its text.</summary>
    public class SimpleLabelItem : BaseLayoutItem
    {
        internal override void Arrange(System.Drawing.Rectangle bounds, int captionWidth)
        {
            base.Arrange(bounds, bounds.Width - Padding.Width);
        }
    }
}
