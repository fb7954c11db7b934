using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details.View
{
    /// <summary>
    /// View model of the P2P referring payout details window; the window's markup binds nothing
    /// of it yet.
    /// </summary>
    internal class P2PReferringPayoutDetailsViewModel : BaseViewModel
    {
    }
}
