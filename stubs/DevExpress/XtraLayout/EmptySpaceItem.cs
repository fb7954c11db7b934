// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Layout item that only takes up room.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }

        internal override int GetPreferredHeight(int width) => Padding.Height;
    }
}
