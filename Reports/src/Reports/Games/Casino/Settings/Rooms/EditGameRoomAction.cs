/*
 * Edits one room's game parameters with two server calls. Execute asks for the room's wizard data
 * asynchronously, and when the data arrives, Show builds the form from the room row and the
 * wizard. Save writes the form back into that same wizard object, sends it with
 * SET_GAME_ROOM_FROM_WIZARD, and closes the form without waiting for the reply.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// Loads the selected room's parameters and opens them in the game settings form, in the
    /// currency of the room's bank; Save sends them back and closes the form.
    /// </summary>
    internal class EditGameRoomAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit game room";
        }

        protected override string Permission => "Edit casino game room";

        protected override void Execute(BLBase selectedObject)
        {
            var room = (BLGameRoom)selectedObject;
            var call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_ROOM_WIZARD_DATA, new object[] { room.Guid }, typeof(BLGameRoomWizard), room.Server);
            // This handler runs when the call completes. The first returned object is taken as the
            // wizard, because the call asked for that type.
            call.CallCompleted += sender => Show(room, (BLGameRoomWizard)sender.ReturnedObjects[0]);
            call.StartAsync();
        }

        private void Show(BLGameRoom room, BLGameRoomWizard wizard)
        {
            var form = new GameParametersForm { Text = room.Name + " Room Parameters" };
            form.SetGameCaption(room.GameName);
            form.SetCurrencyCode(SessionDataCache.Instance[room.Server].GetWalletCurrencyCode(room.RoomBank.Wallet));
            // The form starts short, and only a wizard whose game math is not BLCasinoGameMath
            // enlarges it to full size below.
            form.SetShortSize();
            GameSettingsHelper.InitGameSettingsForm(form, wizard, room.GameName);
            if (!(wizard.GameMath is BLCasinoGameMath))
                form.SetFullSize();
            form.EnableSaving = true;
            form.Save = () =>
            {
                // Filling must come before the send, so that the wizard carries the user's edits.
                GameSettingsHelper.FillGameParametersWizard(form, wizard, room.GameName);
                new CasinoServiceMethodCall(MethodIdCM.SET_GAME_ROOM_FROM_WIZARD, new object[] { wizard }, typeof(BLGameRoom), room.Server).StartAsync();
                form.Close();
            };
            form.Show();
            form.ShowWarning = true;
            GameSettingsHelper.ShowPages(form, room.Server, room.GameName);
        }
    }
}
