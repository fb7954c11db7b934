// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Which settings of an appearance override the owner's defaults.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageList { get; set; }
        public bool UseImageIndex { get; set; }
    }
}
