// Stands in for DevExpress (XtraEditors.Mask): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Input mask of a text editor: its kind and pattern.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
