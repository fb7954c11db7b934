/*
 * Gives a single selected live poker tournament a clone command, which opens the shared settings
 * logic seeded from that tournament's type and id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class CloneLiveTournamentAction : SingleSelectionAction
    {
        protected override string Permission => "Clone live tournament";

        public override string GetCaption() => "Clone live tournament";

        /// <summary>
        /// Clone is offered only for a tournament whose SeriesId is null.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) => ((BLLivePokerTournament)selectedObject).SeriesId == null;

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            // Null edit and view permission names are passed, so the logic is built without them.
            OpenPokerLiveTournamentSettingActionLogic actionLogic  = new OpenPokerLiveTournamentSettingActionLogic(server, null, null);
            actionLogic.Clone(tournament.TournamentType, tournament.Guid);
        }
    }
}
