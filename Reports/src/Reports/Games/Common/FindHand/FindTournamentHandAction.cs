/*
 * Opens a "Find hand" window that searches for hands within the single tournament history selected
 * in a report, bound to Ctrl+H. Execute builds a hand repository and a detailed-hand service for
 * that record's server and passes them, with the tournament's Guid and name, to the view model
 * that the window displays.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    internal class FindTournamentHandAction : SingleSelectionAction
    {
        public FindTournamentHandAction(string permission)
        {
            Permission = permission;
        }
        public override string KeyGesture => "ctrl+h";

        protected override string Permission { get; }

        public override string GetCaption() => "Find hand";

        protected override void Execute(BLBase selectedObject)
        {
            // The selected object is cast directly, so the action only works on objects
            // implementing ITournamentHistory; any other type throws InvalidCastException here.
            var history = (ITournamentHistory)selectedObject;
            var server = history.Server;
            var repository = new FindHandRepository(server);
            var handService = new DetailedHandHistoryService(server);
            var viewModel = FindHandViewModel.FindInTournament(history.Guid, history.Name, repository, handService);
            var window = new FindHandWindow(viewModel);
            window.Show();
        }
    }
}
