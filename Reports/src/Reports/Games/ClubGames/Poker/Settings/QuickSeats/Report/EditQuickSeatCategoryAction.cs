/*
 * Report action that passes the selected block's category id and server to the category editor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    /// <summary>
    /// Opens the editor of the blocks of the selected block's category.
    /// </summary>
    internal class EditQuickSeatCategoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit category blocks";
        }

        protected override string Permission => "Edit quick seats";

        /// <summary>
        /// Offered only for blocks placed in a category; a block with no category has no category
        /// editor to open.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((QuickSeatBlockReport)selectedObject).CategoryId != null;
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The editor opens on the whole category of the block, not on the block alone.
            new QuickSeatCategoryActionLogic(((QuickSeatBlockReport)selectedObject).CategoryId, selectedObject.Server).Call();
        }
    }
}
