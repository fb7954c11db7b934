/*
 * Asks for confirmation, then sends the ids of all selected game bonuses in one delete call to the
 * server. The permission text is what allows the action.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// Deletes the selected game bonuses once the user confirms; the reports of game bonuses
    /// reload.
    /// </summary>
    internal class DeleteGameBonusAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Delete game bonus";
        }

        protected override string Permission
        {
            get { return "Delete game bonus (Server Explorer)"; }
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Any answer but Yes cancels without calling the server.
            if (MessageHelper.ShowQuestionMessage("Do you want to delete the selected game bonuses?") != DialogResult.Yes)
            {
                return;
            }
            // All selected objects go as one GUID array, so a single call deletes them together,
            // and BLGameBonus as the result type refers the answer to the game bonus rows.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_GAME_BONUSES, server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObjects) }, typeof(BLGameBonus));
        }
    }
}
