/*
 * Code-behind for a WPF user control; the constructor only loads the layout declared in its
 * markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    public partial class BountyJackpotView :  UserControl
    {
        public BountyJackpotView()
        {
            InitializeComponent();
        }
    }
}
