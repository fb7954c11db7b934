/*
 * Multi-selection actions that give every selected quick seat block one status. The base class
 * holds the target status and does the work. The two subclasses fix it as active or inactive and
 * give caption and permission.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    /// <summary>
    /// Gives the selected blocks one status; it is offered while a selected block has another.
    /// </summary>
    internal abstract class SetQuickSeatBlocksStatusAction : MultiSelectionReportAction
    {
        private readonly QuickSeatBlockStatus status;

        protected SetQuickSeatBlocksStatusAction(QuickSeatBlockStatus status)
        {
            this.status = status;
        }

        /// <summary>
        /// Any, not All: the action is offered if one selected block differs. Example: with one
        /// active and one inactive block selected, both Activate and Deactivate are offered.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<QuickSeatBlockReport>().Any(block => block.StatusValue != status);
        }

        /// <summary>
        /// async void, so the caller goes on before the server call ends. All selected ids are sent
        /// in one call, including those already in the target status.
        /// </summary>
        protected override async void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            await new QuickSeatRepository(server).SetQuickSeatBlocksStatus(
                selectedObjects.Select(block => (BLBaseGUID)block.Guid).ToList(), status);
        }
    }

    internal class ActivateQuickSeatBlocksAction : SetQuickSeatBlocksStatusAction
    {
        public ActivateQuickSeatBlocksAction() : base(QuickSeatBlockStatus.Active)
        {
        }

        public override string GetCaption()
        {
            return "Activate";
        }

        protected override string Permission => "Edit quick seats";
    }

    internal class DeactivateQuickSeatBlocksAction : SetQuickSeatBlocksStatusAction
    {
        public DeactivateQuickSeatBlocksAction() : base(QuickSeatBlockStatus.Inactive)
        {
        }

        public override string GetCaption()
        {
            return "Deactivate";
        }

        protected override string Permission => "Edit quick seats";
    }
}
