/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
public partial class QuickSeatBannerView : UserControl
{
    public QuickSeatBannerView()
    {
        this.InitializeComponent();
    }
}
