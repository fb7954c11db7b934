// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Focus settings of a layout control.</summary>
    public class OptionsFocus
    {
        /// <summary>Whether groups, and not only controls, take focus.</summary>
        public bool AllowFocusGroups { get; set; } = true;
    }
}
