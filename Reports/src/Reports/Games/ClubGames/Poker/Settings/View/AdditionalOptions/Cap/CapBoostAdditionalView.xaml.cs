/*
 * WPF user control whose content comes entirely from its paired XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap
{
    public partial class CapBoostAdditionalView : UserControl
    {
        public CapBoostAdditionalView()
        {
            // Without this call the XAML-defined children never load.
            InitializeComponent();
        }
    }
}
