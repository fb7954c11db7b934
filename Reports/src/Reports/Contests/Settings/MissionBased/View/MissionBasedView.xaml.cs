/*
 * Code-behind for a WPF user control, whose constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.View
{
    /// <summary>Interaction logic for MissionBasedView.xaml</summary>
    internal partial class MissionBasedView : UserControl
    {
        public MissionBasedView()
        {
            InitializeComponent();
        }
    }
}
