using System.Collections.Generic;
using DevExpress.XtraGrid.Localization;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// English texts of the Windows Forms grids, whatever language the machine has; the find panel
    /// searches rather than filters, so its button says so.
    /// </summary>
    public class CustomGridLocalizer : GridLocalizer
    {
        private static readonly IReadOnlyDictionary<GridStringId, string> Strings = new Dictionary<GridStringId, string>
        {
            { GridStringId.FindControlFindButton, "Search" },
            { GridStringId.FindControlClearButton, "Clear" }
        };

        public override string GetLocalizedString(GridStringId id)
        {
            return Strings.TryGetValue(id, out var text) ? text : base.GetLocalizedString(id);
        }
    }
}
