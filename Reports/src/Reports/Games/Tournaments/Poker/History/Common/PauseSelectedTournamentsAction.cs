/*
 * Pauses several selected tournaments with one server call. The action is hidden unless more than
 * one row is selected. Execute keeps only the running, late-registration and seating tournaments
 * and shows a form with how many there are. If the user confirms, it sends one asynchronous
 * PAUSE_TOURNAMENT request with all their GUIDs and the message typed in the form. The permission
 * string comes from the caller through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    class PauseSelectedTournamentsAction : MultiSelectionReportAction
    {
        public PauseSelectedTournamentsAction(string permission)
        {
            Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return @"Pause selected tournaments";
        }

        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // With no selection or a single selection the action is hidden. With two or more, the
            // base class decides the state.
            if (selectedObjects.Count <= 1)
            {
                return ActionState.HIDDEN;
            }
            return base.CheckActionState(selectedObjects);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // For example, three selected rows where one is Completed give two ids, and the form
            // shows 2. If none of the rows is active, the list can be empty.
            var tournaments = selectedObjects.Cast<ITournamentHistory>()
                .Where(IsActiveTournament)
                .Select(tournament => tournament.Guid.GetBase())
                .ToList();

            var pauseForm = new PauseSelectedTournamentsForm(tournaments.Count);
            // Cancelling or closing the form returns without calling the server.
            if (pauseForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The call is asynchronous, so Execute returns without waiting for the server's reply.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.PAUSE_TOURNAMENT, server, TLConverter.PrepareGUIDArray(tournaments), pauseForm.Message);
        }

        private static bool IsActiveTournament(ITournamentHistory tournament)
        {
            return new[] {TournamentStatus.Running, TournamentStatus.LateRegistration, TournamentStatus.Seating}
                .Contains(tournament.Status);
        }
    }
}
