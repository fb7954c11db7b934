/*
 * Overrides the DevExpress grid localizer with a fixed table of three texts. Every other grid text
 * id is answered by the base localizer, so only these three texts change.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
    /// <summary>
    /// English texts of the WPF grids, whatever language the machine has.
    /// </summary>
    public class CustomGridControlLocalizer : GridControlLocalizer
    {
        /// <summary>
        /// Only the group panel prompt and the two column sort menu items are overridden.
        /// </summary>
        private static readonly IReadOnlyDictionary<GridControlStringId, string> Strings = new Dictionary<GridControlStringId, string>
        {
            { GridControlStringId.GridGroupPanelText, "Drag a column header here to group by that column" },
            { GridControlStringId.MenuColumnSortAscending, "Sort Ascending" },
            { GridControlStringId.MenuColumnSortDescending, "Sort Descending" }
        };

        public override string GetLocalizedString(GridControlStringId id)
        {
            // The table is read first and the base is called only on a miss, so an entry here
            // always wins over the base text for its id.
            return Strings.TryGetValue(id, out var text) ? text : base.GetLocalizedString(id);
        }
    }
}
