/*
 * Offers cancelling as an action over several rows selected in a report. The caption and the
 * required permission are fixed by the constructor, and both the enabled check and the cancel
 * itself are handed to CancelTournamentCommand with the current selection.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    /// <summary>
    /// Cancels the selected tournament runs that can still be cancelled, in the cancel window.
    /// </summary>
    internal class CancelTournamentAction : MultiSelectionReportAction
    {
        private readonly string caption;

        public CancelTournamentAction(string permission, string caption)
        {
            // Permission is get-only, so the constructor is the only place it can be set.
            Permission = permission;
            this.caption = caption;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return caption;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Whether the action is enabled is decided entirely by CancelTournamentCommand from
            // the selected objects.
            return CancelTournamentCommand.IsEnabled(selectedObjects);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Passes the same selection, together with the server, to the command that does the
            // cancelling.
            CancelTournamentCommand.Execute(selectedObjects, server);
        }
    }
}
