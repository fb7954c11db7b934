// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors
{
    /// <summary>Application-wide settings of the Windows Forms controls.</summary>
    public static class WindowsFormsSettings
    {
        /// <summary>How grids match the text typed in their find panels.</summary>
        public static FindPanelParserKind FindPanelParserKind { get; set; }
    }
}
