/*
 * WPF user control code-behind whose constructor just loads the content declared in markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    public partial class PrizeView :  UserControl
    {
        public PrizeView()
        {
            InitializeComponent();
        }
    }
}
