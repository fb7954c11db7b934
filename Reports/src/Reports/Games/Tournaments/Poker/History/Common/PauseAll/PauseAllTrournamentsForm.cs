using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    /// <summary>
    /// Asks the message for the players before every running tournament, sit'n'go and windfall is
    /// paused, telling how many of each there are.
    /// </summary>
    internal class PauseAllTrournamentsForm : MemoEditForm
    {
        private readonly Label counts = new Label { Dock = DockStyle.Top, Height = 24 };

        public PauseAllTrournamentsForm()
            : base(LocalValidityMasks.Chars100.Length)
        {
            Text = "Pause ALL tournaments";
            GroupText = Resources.MESSAGE_FOR_PLAYERS;
            Controls.Add(counts);
        }

        public string Comment => MemoText;

        public void ShowCounts(BLTourneyCounts tourneyCounts)
        {
            counts.Text = tourneyCounts == null
                ? string.Empty
                : $"Tournaments: {tourneyCounts.RegularTourneyCount}, sit'n'gos: {tourneyCounts.SitNGoTourneyCount}, windfalls: {tourneyCounts.WindfallCount}";
        }
    }
}
