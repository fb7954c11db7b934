/*
 * Internal WPF user control, usable only inside its assembly, whose constructor just loads the
 * content declared in its markup.
 */
using DevExpress.Xpf.LayoutControl;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    internal partial class PokerWindfallSettingsView : UserControl
    {
        public PokerWindfallSettingsView()
        {
            InitializeComponent();
        }
    }
}
