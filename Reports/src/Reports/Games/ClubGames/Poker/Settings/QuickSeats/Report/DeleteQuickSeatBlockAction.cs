/*
 * Report action that deletes the selected quick seat block once the admin confirms with the
 * block's name in the question. It needs the delete-quick-seats permission.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    internal class DeleteQuickSeatBlockAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete block";
        }

        protected override string Permission => "Delete quick seats";

        /// <summary>
        /// async void, so control returns to the caller at the await, before the delete finishes.
        /// Any answer but Yes leaves the block untouched.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            var block = (QuickSeatBlockReport)selectedObject;
            if (MessageHelper.ShowQuestionMessage($"Do you want to delete block {block.Name}?") != DialogResult.Yes)
            {
                return;
            }

            // The selected row's Guid is the block's id; the repository is bound to that row's
            // server.
            await new QuickSeatRepository(selectedObject.Server).DeleteQuickSeatBlock(selectedObject.Guid);
        }
    }
}
