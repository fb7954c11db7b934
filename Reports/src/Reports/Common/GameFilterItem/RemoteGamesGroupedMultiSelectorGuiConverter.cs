/*
 * Grouped multi-selector converter for remote games. It changes only the message the checked list
 * box shows when no item matches the filter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

    internal class RemoteGamesGroupedMultiSelectorGuiConverter : GroupedMultiSelectorGuiConverter
    {
        public RemoteGamesGroupedMultiSelectorGuiConverter()
        {
            this.checkedListBoxControl.ItemsNotFoundText = "No games or remote systems match current filter";
        }
    }
}
