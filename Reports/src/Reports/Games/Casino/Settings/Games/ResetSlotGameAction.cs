/*
 * Offers a reset of a single selected casino game. CheckState makes the action available from the
 * game's lobby options in the cached session config. Execute builds a form with two reset choices,
 * and the chosen one becomes a flag in an asynchronous reset call to the game's server. Both
 * methods cast the selected object to BLSlotGame, so a row of any other type makes the cast throw.
 */
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    internal class ResetSlotGameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reset game";
        }

        protected override string Permission
        {
            get { return "Reset casino game"; }
        }

        /// <summary>
        /// Reset is offered only for games with a machine or room lobby.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var game = (BLSlotGame)selectedObject;
            // The indexer throws if the cached session config has no entry for this game name.
            var gameInfo = SessionDataCache.Instance[game.Server].GamesConfig.CasinoGamesDictionary[game.GameName];
            var constants = SessionDataCache.Instance[game.Server].Constants.GamesConfigOptions;
            return gameInfo.Options.Contains(constants.MachineLobby) || gameInfo.Options.Contains(constants.RoomLobby);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var game = (BLSlotGame) selectedObject;
            var form = new ResetSlotGameForm();
            form.Text = GetCaption();
            var warning = Resources.RESET_GAME_WARNING;
            // The warning resource is used as a format string and its placeholder is filled with
            // the game caption.
            form.WarningText = string.Format(warning, game.Caption);
            form.AddResetParameter(
                Resources.RESET_MACHINES_ONLY_GENERAL_GAME_PARAMS);
            var resetAllMachines = Resources.RESET_ALL_GAME_GAME_MACHINES;
            form.AddResetParameter(string.Format(resetAllMachines, game.Caption));
            form.OnReset = new SimpleHandler(() =>
            {
                // Index 0 is the first parameter added, so "machines only" must stay the first
                // entry added to the form.
                bool isResetOnly = form.ResetParameterIndex == 0;
                // The call sends the game name, not the caption; StartAsync does not wait, so this
                // handler does not see whether the reset succeeds.
                var call = new CasinoServiceMethodCall(MethodIdCM.RESET_GAME_MACHINES, new object[] { game.GameName, isResetOnly }, game.Server);
                call.StartAsync();
            });
            form.Show();
        }
    }
}
