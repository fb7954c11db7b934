using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector
{
    /// <summary>
    /// Search and expansion state shared by the grouped selector views.
    /// </summary>
    public interface IGroupedSelectorViewModel
    {
        string FilterMask { get; set; }

        bool IsVisibleSearchBox { get; }

        bool ExpandedAll { get; }

        DelegateCommand ClearFilterCommand { get; }
    }
}
