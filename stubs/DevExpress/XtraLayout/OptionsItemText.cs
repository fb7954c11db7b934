// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Caption settings of a layout control's items.</summary>
    public class OptionsItemText
    {
        /// <summary>Gap in pixels between a caption and its control.</summary>
        public int TextToControlDistance { get; set; } = 5;
    }
}
