using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    /// <summary>
    /// Marks the selected tournament setting deleted once the user confirms (the caption names
    /// what is deleted); the reports of the row's type then load again.
    /// </summary>
    internal abstract class DeleteTournamentSettingAction : SingleSelectionAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            if (MessageHelper.ShowQuestionMessage(GetCaption() + "?", GetCaption()) != DialogResult.Yes)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.MARK_TOURNAMENT_SETTINGS_DELETED, selectedObject.Server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObject.Guid) }, selectedObject.GetType());
        }
    }
}
