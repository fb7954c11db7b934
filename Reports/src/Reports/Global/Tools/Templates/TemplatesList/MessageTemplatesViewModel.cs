/*
 * Holds the state a template list binds to. Items and SelectedKey are set through
 * SetPropertyValue, while NavigationService carries the template type and server fixed at
 * construction.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList
{
    /// <summary>
    /// The templates of one template type to pick from, and the one picked; none is picked while
    /// SelectedKey is null.
    /// </summary>
    internal class MessageTemplatesViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts as an empty collection, so Items is not null before a list is assigned. Replacing
        /// the list goes through the setter, but adding items changes this collection in place.
        /// </summary>
        private ObservableCollection<GuidItemViewModel> items = new ObservableCollection<GuidItemViewModel>();
        private BLBaseGUID selectedKey;

        public MessageTemplatesViewModel(MessageTemplateNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public MessageTemplateNavigationService NavigationService { get; }

        public ObservableCollection<GuidItemViewModel> Items
        {
            get => items;
            set => SetPropertyValue(ref items, value);
        }

        public BLBaseGUID SelectedKey
        {
            get => selectedKey;
            set => SetPropertyValue(ref selectedKey, value);
        }
    }
}
