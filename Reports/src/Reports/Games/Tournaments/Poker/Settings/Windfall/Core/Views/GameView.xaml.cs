/*
 * Supplies the text shown by the level-length editor. Its value is formatted through one
 * LevelLengthFormatProvider, created in the constructor and reused for every display update.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    public partial class GameView :  UserControl
    {
        private readonly LevelLengthFormatProvider formatProvider;
        public GameView()
        {
            InitializeComponent();
            formatProvider = new LevelLengthFormatProvider();
        }

        private void LevelLengthTextEdit_OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // EditValue is formatted through the provider's custom formatting. Setting Handled
            // makes the DevExpress editor show this DisplayText instead of its own default text.
            e.DisplayText = string.Format(formatProvider, "{0}", e.EditValue);
            e.Handled = true;
        }
    }
}
