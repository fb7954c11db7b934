/*
 * Multi-selection action that unpauses the paused tournaments among two or more selected rows. It
 * collects the GUIDs of the rows whose status is Paused and asks for confirmation, showing their
 * count in bold. It then sends one asynchronous continue request for all of them to the given
 * server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class UnpauseSelectedTournamentsAction : MultiSelectionReportAction
    {
        public UnpauseSelectedTournamentsAction(string permission)
        {
            Permission = permission;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return "Unpause selected tournaments";
        }

        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // With zero or one row selected the action is unavailable; for larger selections the
            // base class decides.
            if (selectedObjects.Count <= 1)
            {
                return ActionState.Unavailable;
            }

            return base.CheckActionState(selectedObjects);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Rows that are not paused are dropped without notice. For example, five selected rows
            // of which two are Paused give two GUIDs, and the question shows 2. A row that is not
            // an ITournamentHistory makes the Cast throw.
            var pausedTournaments = selectedObjects
                .Cast<ITournamentHistory>()
                .Where(tournament => tournament.Status == TournamentStatus.Paused)
                .Select(tournament => tournament.Guid.GetBase())
                .ToList();

            var question = string.Format(Resources.Q_UNPAUSE_SELECTED_PAUSED_TOURNAMENTS, string.Format("<b>{0}</b>", pausedTournaments.Count));

            // Any returned button other than Resources.UNPAUSE cancels the action.
            if (MessageDialog.Show(question, GetCaption(), MessageBoxIcon.Asterisk, true, new[] { Resources.UNPAUSE, Resources.CANCEL }) != Resources.UNPAUSE)
            {
                return;
            }

            // The question is shown even when none of the selected rows is paused, so the user can
            // confirm a count of 0; in that case nothing is sent.
            if (pausedTournaments.Count == 0)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.CONTINUE_TOURNAMENT, server, TLConverter.PrepareGUIDArray(pausedTournaments));
        }
    }
}
