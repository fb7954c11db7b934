/*
 * Loads P2P referring settings, registers this instance as their saver and opens them for editing,
 * and the constructor that was used decides each step. Built for a player, Call asks first for
 * that player's own settings and falls back to the server's, marking the fallback with the player,
 * and Save sends the settings as the player's. Built for a server only, Call opens the server's
 * settings, and Save asks whether to drop the players' own settings before sending.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    /// <summary>
    /// Opens P2P referring settings in the properties window and saves them when the admin
    /// confirms: a player's own settings (those of the server when the player has none yet), or
    /// the server's, whose saving may drop the players' own settings.
    /// </summary>
    internal class PlayerReferringSettingsActionLogic : ISaver
    {
        private readonly IServer server;
        /// <summary>
        /// Null when the server-only constructor was used; Call and Save both branch on it.
        /// </summary>
        private readonly BLPlayer player;

        public PlayerReferringSettingsActionLogic(BLPlayer player)
            : this(player.Server)
        {
            this.player = player;
        }

        public PlayerReferringSettingsActionLogic(IServer server)
        {
            this.server = server;
        }

        public async Task Call(Control owner = null, Action onCancel = null)
        {
            BLReferringSettings settings = null;
            // The player's id goes in an id-list filter as a one-element GUID array.
            if (player != null)
                settings = await Load(MethodIdCM.GET_PLAYERS_REFERRING_SETTINGS, new TIdListFilter { idList = player.Guid.PrepareGUIDArray() });
            // Reached both when no player is set and when the player has no settings of their own.
            if (settings == null)
            {
                settings = await Load(MethodIdCM.GET_REFERRING_SETTINGS);
                if (settings == null)
                {
                    // onCancel runs only when even the server's settings fail to load.
                    onCancel?.Invoke();
                    return;
                }
                // Sets the player on the fallback settings; in the server-only case this sets
                // null.
                settings.Player = player;
            }
            ActionManager.Instance.SaveAction.RegisterSaver(settings, this);
            OpenObjectManager.Instance.OpenObject(settings, true);
        }

        public void Save(BLBase obj)
        {
            // The edited object is cast back to BLReferringSettings and turned into its transport
            // before sending.
            object transport = ((BLReferringSettings)obj).GetTransport();
            if (player != null)
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYERS_REFERRING_SETTINGS, server, new[] { transport }, typeof(BLPlayerReferringSettings));
                return;
            }
            // Asked at save time, not when the settings open; Yes sends true along with the
            // settings, and No sends false.
            bool deletePersonalSettings = MessageHelper.ShowQuestionMessageYesNo(
                "Delete the players' own P2P referring settings, so that all players follow these?") == DialogResult.Yes;
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_REFERRING_SETTINGS, server, new[] { transport, deletePersonalSettings },
                typeof(BLPlayerReferringSettings));
        }

        private async Task<BLReferringSettings> Load(MethodId methodId, params object[] parameters)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.CallAsync(methodId, server, parameters, new[] { typeof(BLReferringSettings) });
            // Returns the first object of the requested type, or null when loading failed or none
            // came back, which Call treats as nothing found.
            return args.IsLoaded ? args.Objects.OfType<BLReferringSettings>().FirstOrDefault() : null;
        }
    }
}
