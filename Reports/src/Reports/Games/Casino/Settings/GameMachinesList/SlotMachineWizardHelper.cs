/*
 * Builds and shows the wizard form for a slot game machine. On Save it copies the edited values
 * back into the same wizard object and then sends that object to the server. The first page is a
 * panel of three edits filled from the wizard. GameSettingsHelper adds the game settings pages and
 * later shows them, keyed by the wizard's game name. The rooms list read at the start is used
 * again at Save to turn the chosen room name back into a room.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Settings.Availability;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// Shows a game machine's wizard: a page with the machine's name, game, room and coin, then
    /// the game settings pages; Save sends the wizard and closes the form.
    /// </summary>
    internal static class SlotMachineWizardHelper
    {
        /// <summary>
        /// A machine being edited keeps its game; a new one takes the first machine-lobby game
        /// until another is chosen. The machine's enabled state is not changed here.
        /// </summary>
        public static void ShowSlotGameMachineWizard(BLSlotMachineWizard wizard, string caption, bool edit, bool enabled)
        {
            var server = wizard.Server;
            // Only a missing game name is filled in, so an edited machine keeps its game; if there
            // are no machine-lobby games, FirstOrDefault leaves the name null.
            if (wizard.GameName == null)
                wizard.GameName = new MachineLobbyCasinoGamesService(server).GetGames().Select(game => game.Name).FirstOrDefault();
            var rooms = RoomsStorage.Instance.GetRooms(server);
            var nameEdit = new TextEdit { Text = wizard.Name, Dock = DockStyle.Top };
            var roomEdit = new ComboBoxEdit { Dock = DockStyle.Top };
            foreach (BLGameRoom room in rooms)
                roomEdit.Properties.Items.Add(room.Name);
            roomEdit.EditValue = wizard.RoomName;
            // The coin value is shown in invariant culture, e.g. 0.5 rather than 0,5. The game's
            // wizard config decides whether it can be edited.
            var coinEdit = new TextEdit { Text = wizard.CoinValue.Value.ToString(CultureInfo.InvariantCulture), Dock = DockStyle.Top,
                Enabled = SessionDataCache.Instance[server].GetCasinoGameWizardConfigs(wizard.GameName).CoinValueEditable };
            var page = new Panel();
            // Controls docked to the top stack in the reverse order of adding, so the list is
            // given bottom-up: the name label ends up on top and the coin edit at the bottom.
            page.Controls.AddRange(new Control[] { coinEdit, new LabelControl { Text = "Coin value", Dock = DockStyle.Top }, roomEdit,
                new LabelControl { Text = "Room", Dock = DockStyle.Top }, nameEdit, new LabelControl { Text = "Game machine name", Dock = DockStyle.Top } });

            var form = new GameParametersForm { Text = caption };
            form.SetGameCaption(wizard.GameName);
            form.SetShortSize();
            form.AddFirstPage("Game machine", page);
            GameSettingsHelper.InitGameSettingsForm(form, wizard, wizard.GameName);
            form.EnableSaving = true;
            form.Save = () =>
            {
                wizard.Name = nameEdit.Text;
                // The room is matched by name, and the first match wins if names repeat; with
                // nothing selected or no match, RoomID and RoomName become null.
                BLGameRoom room = rooms.FirstOrDefault(candidate => candidate.Name == (string)roomEdit.EditValue);
                wizard.RoomID = room?.Guid;
                wizard.RoomName = room?.Name;
                // A comma is turned into a point first, because NumberStyles.Number allows
                // thousands separators and would read 1,5 as 15; after the change it reads as 1.5.
                // Text that still fails to parse leaves coin at 0, and 0 is saved. The old coin
                // value's wallet is kept.
                decimal.TryParse(coinEdit.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal coin);
                wizard.CoinValue = new Money(coin, wizard.CoinValue.Wallet);
                // The game pages' values are written into the wizard after the first page's values
                // and before the wizard is sent.
                GameSettingsHelper.FillGameParametersWizard(form, wizard, wizard.GameName);
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE_FROM_WIZARD, server, new object[] { wizard }, typeof(BLGameMachine));
                // The form closes right after the call is made; nothing here waits for a result.
                form.Close();
            };
            form.Show();
            GameSettingsHelper.ShowPages(form, server, wizard.GameName);
        }
    }
}
