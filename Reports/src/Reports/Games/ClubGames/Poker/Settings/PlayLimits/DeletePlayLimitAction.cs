/*
 * Deletes the selected simultaneous play limit. It asks the user to confirm first and then calls
 * PlayLimitRepository on the object's server.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    internal class DeletePlayLimitAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete limit";
        }

        protected override string Permission => "Delete simultaneous play limits";

        /// <summary>
        /// Default limits report false here, so they can't be deleted. The cast throws
        /// InvalidCastException if the selection isn't a PlayLimitReport.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return !((PlayLimitReport) selectedObject).IsDefault;
        }

        protected override async void Execute(BLBase selectedObject)
        {
            var result = (PlayLimitReport) selectedObject;

            // Any answer other than Yes returns before the repository is created, so nothing is
            // deleted.
            if (MessageHelper.ShowQuestionMessage($"Do you want to delete limit {result.Name}?" +
                                                  $"\nThis action can not be reversed.") != DialogResult.Yes)
            {
                return;
            }

            var repository = new PlayLimitRepository(selectedObject.Server);
            await repository.DeletePlayLimit(selectedObject.Guid);
        }
    }
}
