/*
 * Settings window that hands its view model to the ScreenHeightWindow base constructor. That base
 * setup runs before InitializeComponent loads the window's markup content, so the view model is in
 * place first.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    internal partial class PokerWindfallSettingsWindow : ScreenHeightWindow
    {
        public PokerWindfallSettingsWindow(PokerWindfallSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
