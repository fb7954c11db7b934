// Stands in for DevExpress (XtraGrid.Localization): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Ids of the Windows Forms grid's strings.</summary>
    public enum GridStringId
    {
        FindControlFindButton,
        FindControlClearButton
    }
}
