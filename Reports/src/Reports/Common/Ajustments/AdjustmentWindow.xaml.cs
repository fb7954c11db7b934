/*
 * Code-behind of the adjustment window: the base constructor receives the view model first, and
 * only then is the XAML content loaded.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments
{
    /// <summary>
    /// Interaction logic for AdjustmentWindow.xaml
    /// </summary>
    internal partial class AdjustmentWindow : BaseWindow
    {
        public AdjustmentWindow(BaseAdjustmentViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
