/*
 * Fixed arguments for the call that sets players' email settings: a target on/off state and the
 * (player, setting type) pairs to apply it to. ChangePlayerEmailSettingsActionLogic builds this
 * object after the user confirms, then calls CreateTransport to get the
 * TSetPlayersEmailSettingsArgs it sends to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class BLSetPlayersEmailSettingsArgs : ITransportable<TSetPlayersEmailSettingsArgs>
    {
        #region Construction

        public BLSetPlayersEmailSettingsArgs(bool enable, ICollection<BLPlayerEmailSettingForChange> playerEmailSettingForChanges)
        {
            Enable = enable;
            // The caller's collection reference is stored as given, so later changes to that
            // collection show up in CreateTransport.
            PlayerEmailSettingForChanges = playerEmailSettingForChanges;
        }

        #endregion

        #region Properties

        public bool Enable { get; private set; }

        public ICollection<BLPlayerEmailSettingForChange> PlayerEmailSettingForChanges { get; private set; }

        #endregion

        /// <summary>
        /// The single Enable flag applies to every pair. Each BLPlayerEmailSettingForChange is
        /// converted to a TPlayerEmailSettingForChange array element.
        /// </summary>
        public TSetPlayersEmailSettingsArgs CreateTransport()
        {
            return new TSetPlayersEmailSettingsArgs
            {
                enable = Enable,
                playerEmailSettingForChanges = TLConverter.PrepareBizObjectListToTransportArray<TPlayerEmailSettingForChange, BLPlayerEmailSettingForChange>(PlayerEmailSettingForChanges)
            };
        }
    }
}
