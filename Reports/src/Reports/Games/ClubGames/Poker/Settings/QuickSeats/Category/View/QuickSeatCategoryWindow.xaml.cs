using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View;
/// <summary>
/// The quick seat category editor's window.
/// </summary>
internal partial class QuickSeatCategoryWindow : BaseWindow
{
    public QuickSeatCategoryWindow(QuickSeatCategoryViewModel viewModel) : base(viewModel)
    {
        this.InitializeComponent();
    }
}
