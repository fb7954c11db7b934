// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    /// <summary>Appearances of the parts of a tree list.</summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }
}
