using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
    /// <summary>
    /// Data context of a report's WPF grid.
    /// </summary>
    public class ReportGridViewModel : BaseViewModel
    {
        private bool enableCopyAndExportData = true;

        /// <summary>
        /// Whether the rows may be copied to the clipboard and exported; a report with sensitive
        /// data turns it off.
        /// </summary>
        public bool EnableCopyAndExportData
        {
            get => enableCopyAndExportData;
            set => SetPropertyValue(ref enableCopyAndExportData, value);
        }
    }
}
