/*
 * Markup-backed DevExpress LayoutGroup rather than a plain user control, so it acts as a layout
 * group itself; the constructor only loads its markup.
 */
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    public partial class SettingStatusBarView : LayoutGroup
    {
        public SettingStatusBarView()
        {
            InitializeComponent();
        }
    }
}
