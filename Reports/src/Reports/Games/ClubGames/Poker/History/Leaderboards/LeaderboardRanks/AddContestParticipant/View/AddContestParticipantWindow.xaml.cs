/*
 * Code-behind for the participant window: it hands the view model to the base window and loads its
 * markup.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
    using UIComponents.BaseUIC;

    internal partial class AddContestParticipantWindow : BaseWindow
    {
        public AddContestParticipantWindow(AddContestParticipantViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
