/*
 * Drives the machine dialog for a new machine or for a copy of an existing one. Call fills the
 * dialog's lists with faces from the session cache and game names from the casino games service,
 * then shows the dialog without blocking. Save checks the machine with Verify. If there are
 * errors, it shows them all at once and keeps the dialog open; otherwise it sends SET_SLOT_MACHINE
 * and closes the dialog.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// Creates a game machine, or edits a copy of one, in the machine dialog; the values are
    /// checked before they are sent, and the dialog closes once the server has them.
    /// </summary>
    internal class GameMachineActionLogic
    {
        private readonly IServer server;
        private readonly BLNewGameMachine machine;
        private readonly string caption;

        public GameMachineActionLogic(IServer server, string caption)
        {
            this.server = server;
            this.caption = caption;
            machine = new BLNewGameMachine(server);
        }

        public GameMachineActionLogic(BLGameMachine machine, string caption)
        {
            server = machine.Server;
            this.caption = caption;
            // The dialog edits a new BLNewGameMachine built from the row; BLGameMachine itself has
            // only getters.
            this.machine = new BLNewGameMachine(machine);
        }

        public void Call()
        {
            var games = new MachineLobbyCasinoGamesService(server).GetGames().Select(game => game.Name).ToList();
            // A new machine starts on the first game. With no games, it stays null.
            if (machine.GameName == null)
                machine.GameName = games.FirstOrDefault();
            var form = new GameMachineForm(machine, SessionDataCache.Instance[server].FacesDictionary.Keys.ToList(), games) { Text = caption };
            form.Save = () =>
            {
                // GameMachineForm fills the machine from its editors before calling Save, so
                // Verify sees the edited values.
                var errors = machine.Verify();
                if (errors.Count > 0)
                {
                    // All errors go in one message, one per line.
                    MessageHelper.ShowErrorMessage(string.Join("\n", errors));
                    return;
                }
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE, server, new object[] { machine }, typeof(BLGameMachine));
                form.Close();
            };
            form.Show();
        }
    }
}
