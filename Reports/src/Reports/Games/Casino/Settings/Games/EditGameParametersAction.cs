/*
 * Provides a single-selection action that opens parameter editing for the chosen slot game. The
 * action casts the selected row to BLSlotGame and hands it to the logic class. The logic class
 * fetches wizard data from the game's server asynchronously. It then routes that data to the Fuga
 * settings flow or to the generic parameters form, depending on the type of the additional
 * settings.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    internal class EditGameParametersAction: SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit game parameters";
        }

        protected override string Permission => "Edit casino game parameters";

        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selected object is not a BLSlotGame.
            new EditGameParametersActionLogic((BLSlotGame)selectedObject).Call();
        }
    }

    internal class EditGameParametersActionLogic
    {
        private readonly BLSlotGame game;

        public EditGameParametersActionLogic(BLSlotGame game)
        {
            this.game = game;
        }

        /// <summary>
        /// Execute returns as soon as the first await yields; any window appears later, when the
        /// server reply arrives.
        /// </summary>
        public async void Call()
        {
            var eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_PARAMETERS_WIZARD_DATA, game.Server, game.Guid);
            // A reply that did not load ends the flow with no window shown.
            if (!eventArgs.IsLoaded)
                return;
            // Only the first wizard object is used; First throws if the loaded reply holds none.
            var wizard = eventArgs.Objects.Cast<BLGameParametersWizard>().First();
            if (wizard.AdditionalGameSettings is BLFugaGameSettings)
            {
                new FugaGameSettingsActionLogic(game, game.Server).Call(wizard);
            }
            else
            {
                GameParametersWizardHelper.ShowGameParameters(game, wizard);
            }
        }
    }
}
