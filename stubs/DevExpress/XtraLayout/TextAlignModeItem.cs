// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>How wide a layout item's caption is: TextSize, or its own text.</summary>
    public enum TextAlignModeItem
    {
        UseParentOptions,
        CustomSize,
        AutoSize
    }
}
