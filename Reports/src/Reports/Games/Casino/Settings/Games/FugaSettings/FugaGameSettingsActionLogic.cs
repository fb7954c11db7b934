/*
 * Drives the Fuga settings dialog. It fills a bean with the game's caption and currency, opens the
 * form on it, then loads payout data and settings from the wizard parameters. Saving writes the
 * payout percent back and sends the parameters to the server asynchronously, reporting the result
 * through the bean.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
    internal class FugaGameSettingsActionLogic
    {
        private readonly IServer server;
        private readonly FugaGameSettingsBean bean;
        private BLGameParametersWizard parameters;

        public FugaGameSettingsActionLogic(BLSlotGame game, IServer server)
        {
            this.server = server;

            bean = new FugaGameSettingsBean
            {
                GameName = game.Caption,
                Currency = game.CurrencyCode,
                Save = Save
            };
        }

        /// <summary>
        /// Call must run before Save, which uses the parameters stored here. The casts throw if the
        /// wizard holds another math or settings type.
        /// </summary>
        public void Call(BLGameParametersWizard parameters)
        {
            var form = new FugaGameSettingsForm(bean);
            form.Show();

            this.parameters = parameters;

            bean.AllowedPayoutPercents = ((BLCasinoGameMath) parameters.GameMath).AllowedPayoutPercents;
            bean.PayoutPercent = parameters.GameMath.PayoutPercent;
            bean.Settings = ((BLFugaGameSettings) parameters.AdditionalGameSettings);

            // The form is shown before the data arrive, so this handler must be set by now or the
            // call throws.
            bean.OnDataLoaded();
        }

        private void Save()
        {
            // Only the payout percent needs copying. bean.Settings is the same object as
            // AdditionalGameSettings, so its edits are already in parameters.
            parameters.GameMath.PayoutPercent = bean.PayoutPercent;

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_GAME_PARAMETERS_FROM_WIZARD, server, new object[] {parameters}, OnSaveCompleted);
        }

        private void OnSaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            bean.OnSaveCompleted(eventArgs.IsLoaded);
        }
    }
}
