/*
 * Lets a user with the edit permission change the selected wallet settings. It edits a clone in a
 * dialog and sends the clone to the server only after OK.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    /// <summary>
    /// Edits the wallet settings in a dialog and sends them; the card reloads when the server
    /// answers.
    /// </summary>
    internal class EditWalletSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit wallet settings";
        }

        protected override string Permission
        {
            get { return "Edit wallet settings"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Clones first, so Cancel leaves the object shown on the card untouched; the form
            // writes into the clone only on OK.
            var settings = (BLWalletSettings)((BLWalletSettings)selectedObject).Clone();
            using (var form = new EditWalletSettingsForm(settings))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            // Sent after the form has been disposed; the server's reply is read as
            // BLWalletSettings.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_WALLET_EXCHANGE_SETTINGS, settings.Server,
                new[] { settings.GetTransport() }, typeof(BLWalletSettings));
        }
    }
}
