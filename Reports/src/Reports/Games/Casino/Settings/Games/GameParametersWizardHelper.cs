/*
 * Builds, sizes and shows the generic game-parameters form for one slot game, and wires its save
 * action to a server call. Order matters: the labels and short size are set first. Next the form
 * is filled from the wizard data and widened when the game math is not casino math. The form is
 * then shown, and only after that are the note, warning and settings pages set up. On save, the
 * form contents are written back into the same wizard object, which is sent asynchronously before
 * the form closes.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.TabbedWizardForm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    internal static class GameParametersWizardHelper
    {
        public static void ShowGameParameters(BLSlotGame game, BLGameParametersWizard gameParametersWizard)
        {
            var form = new GameParametersForm();
            form.SetGameCaption(game.Caption);
            // Session data for the game's server supplies the wallet currency here and, later, the
            // game configuration that decides whether the note is shown.
            BLSessionData sessionData = SessionDataCache.Instance[game.Server];
            string currencyCode = sessionData.GetWalletCurrencyCode(game.Wallet);
            form.SetCurrencyCode(currencyCode);
            form.SetShortSize();
            IServer server = game.Server;
            var gameName = game.GameName;
            GameSettingsHelper.InitGameSettingsForm(form, gameParametersWizard, gameName);
            // Non-casino game math gets the wider, taller layout; casino math keeps the short
            // size.
            if (!(gameParametersWizard.GameMath is BLCasinoGameMath))
            {
                form.SetFullSize();
            }

            form.EnableSaving = true;
            form.Text = game.Caption + " Game Parameters";
            // The save delegate starts the server call without waiting for it, so the form closes
            // before the server answers.
            form.Save = () =>
            {
                GameSettingsHelper.FillGameParametersWizard(form, gameParametersWizard, gameName);
                var call = new CasinoServiceMethodCall(MethodIdCM.SET_GAME_PARAMETERS_FROM_WIZARD, new object[] { gameParametersWizard },
                    game.GetType(), server);
                call.StartAsync();
                form.Close();
            };
            form.Show();
            ServiceManager.Reports.Common.ServerConstants.BLGamesConfigOptions gameConfigOptions = sessionData.Constants.GamesConfigOptions;
            global::Com.Torsatra.ServiceManager.Reports.Common.Games.BLBaseGame gameInfo = sessionData.GamesConfig.CasinoGamesDictionary[gameName];
            // The hierarchy note is shown only when the game's options include the machine-lobby
            // option from the session constants.
            form.NoteVisible = gameInfo.Options.Contains(gameConfigOptions.MachineLobby);
            form.ShowWarning = true;
            GameSettingsHelper.ShowPages(form, server, gameName);
        }
    }
}
