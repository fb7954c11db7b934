/*
 * Runs the edit action on the selected free game settings. A copy goes into the dialog, and the
 * copy is sent with SET_FREE_GAME_SETTINGS only after OK. Cancelling or closing the dialog leaves
 * the selected object and the server untouched.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames
{
    /// <summary>
    /// Edits the free money games settings in a dialog and sends them; the card reloads when the
    /// server answers.
    /// </summary>
    internal class EditFreeGameSettings : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit free money games settings";
        }

        protected override string Permission
        {
            get { return "Edit free money casino games"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Editing a clone keeps the shown object unchanged when the dialog is cancelled.
            var settings = (BLFreeGameSettings)((BLFreeGameSettings)selectedObject).Clone();
            using (var form = new EditFreeGameSettingsForm(settings))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            // The dialog is already disposed here; the edited values live on in settings. The call
            // returns without waiting for the answer.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_FREE_GAME_SETTINGS, settings.Server,
                new[] { settings.GetTransport() }, typeof(BLFreeGameSettings));
        }
    }
}
