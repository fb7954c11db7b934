// Stands in for DevExpress (XtraLayout.Customization): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout.Customization
{
    /// <summary>How a layout is customized; at run time layouts here are never customized.</summary>
    public enum CustomizationModes
    {
        Default
    }
}
