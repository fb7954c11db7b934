/*
 * Code-behind for a WPF window showing payout details: the constructor hands the supplied view
 * model to the BaseWindow constructor, then builds the XAML-declared content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows;
using System.Windows.Controls;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details.View
{
    /// <summary>
    /// Interaction logic for P2PReferringPayoutDetailsWindow.xaml
    /// </summary>
    internal partial class P2PReferringPayoutDetailsWindow : BaseWindow
    {
        public P2PReferringPayoutDetailsWindow(P2PReferringPayoutDetailsViewModel viewModel) : base(viewModel)
        {
            // Runs after the base constructor has already received the view model, so the base's
            // setup from it is complete before the XAML content is created.
            InitializeComponent();
        }
    }
}
