/*
 * Adds a "Register player" action for one selected live poker tournament, guarded by the "Register
 * player in live tournament" permission. The action is enabled only while the tournament is
 * announced. Running it opens player registration for that tournament.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments {
    internal class RegisterLiveTournamentPlayerAction : SingleSelectionAction {
        public override string GetCaption() {
            return "Register player";
        }

        protected override string Permission => "Register player in live tournament";

        protected override bool CheckState(BLBase selectedObject) {
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            // The cast throws InvalidCastException for any other object type. A null or empty
            // status disables the action before the Announced comparison.
            var liveTournament = (BLLivePokerTournament) selectedObject;
            if (liveTournament.LiveTournamentStatus == null ||
                liveTournament.LiveTournamentStatus.Equals(BLBaseGUID.EmptyGuid)) {
                return false;
            }

            return liveTournament.LiveTournamentStatus.Equals(constants.TournamentStatuses.Announced);
        }

        /// <summary>
        /// Passes the tournament id, tourney type, wallet, server and BLTournamentPlayers type to
        /// the registration logic.
        /// </summary>
        protected override void Execute(BLBase selectedObject) {
            var liveTournament = (BLLivePokerTournament) selectedObject;
            new RegisterTournamentPlayerActionLogic(liveTournament.TournamentId,
                liveTournament.TourneyType, liveTournament.WalletId, selectedObject.Server,
                typeof(BLTournamentPlayers)).Call();
        }
    }
}
