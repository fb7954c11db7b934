// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>The layout item under a point.</summary>
    public class BaseLayoutHitInfo
    {
        public BaseLayoutHitInfo(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }
}
