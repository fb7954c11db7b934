using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Asks the message for the players of the selected tournaments before they are paused; the
    /// caption tells how many tournaments will be paused.
    /// </summary>
    internal class PauseSelectedTournamentsForm : MemoEditForm
    {
        public PauseSelectedTournamentsForm(int tournamentsCount)
            : base(LocalValidityMasks.Chars100.Length)
        {
            Text = "Pause selected tournaments: " + tournamentsCount;
            GroupText = Resources.MESSAGE_FOR_PLAYERS;
        }

        public string Message => MemoText;
    }
}
