/*
 * Code-behind for a WPF user control whose content comes entirely from its markup, loaded in the
 * constructor.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    public partial class AccesibilityView :  UserControl
    {
        public AccesibilityView()
        {
            InitializeComponent();
        }
    }
}
