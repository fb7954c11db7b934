/*
 * Shows per-player email setting rows and carries a player and setting pair for change requests.
 * BLPlayerEmailSetting copies the player, setting type GUID and boolean value from a
 * TPlayerEmailSetting, and resolves the type's display text from a dictionary at construction.
 * BLPlayerEmailSettingForChange holds a player GUID and a setting type GUID and converts both into
 * a TPlayerEmailSettingForChange.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class BLPlayerEmailSetting : BLReportBase, INewContextObject {
        private readonly BLPlayer player;
        private readonly BLBaseGUID typeId;
        private readonly string type;
        private readonly bool boolValue;

        public BLPlayerEmailSetting(TPlayerEmailSetting info, IServer server) : base(info, server) {
            // The player is built only when the transport has one; otherwise the field stays null
            // and PlayerLogin shows an empty string.
            if (info.player!=null)
                player = new BLPlayer(info.player, server);
            typeId = info.settingType.GetBaseGUID();
            // The display name is looked up once by typeId in the dictionary with this key, using
            // the same server.
            type = AllDictionaries
                .Instance
                .GetDictionary("DYID_PLAYER_EMAIL_SETTING_TYPE", server)[typeId];
            boolValue = info.boolValue;
        }

        protected BLPlayerEmailSetting() {
        }

        // Сетка настроек по игроку
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin => player == null ? "" : player.IdentifyName; 
        
        [CommonCategory]
        [DisplayText("Value")]
        public bool Value => boolValue;

        [CommonCategory]
        [DisplayText("Type")]
        public string Type => type;

        /// <summary>
        /// TypeId is not a displayed column; it keeps the raw GUID next to the resolved Type text.
        /// </summary>
        public BLBaseGUID TypeId => typeId;

        public BLGUID ContextId => player.Guid;
        public BLPlayer Player => player;

        public override string GetCaption() {
            return "Player settings";
        }

        public override string[] GetOrderProperties() {
            // Sets the column display order; TypeId, ContextId and Player are not included.
            return [nameof(PlayerLogin), nameof(Type), nameof(Value)];
        }
    }

    /// <summary>
    /// An immutable pair of GUIDs: the setters are private and only the constructor assigns them.
    /// </summary>
    internal class BLPlayerEmailSettingForChange : ITransportable<TPlayerEmailSettingForChange>
    {
        public BLPlayerEmailSettingForChange(BLBaseGUID playerGuid, BLBaseGUID settingType)
        {
            PlayerGuid = playerGuid;
            SettingType = settingType;
        }

        public BLBaseGUID PlayerGuid { get; private set; }
        public BLBaseGUID SettingType { get; private set; }

        public TPlayerEmailSettingForChange CreateTransport()
        {
            // Each GUID goes through PrepareGuid before it is put on the new transport, and a
            // fresh transport is built on every call.
            return new TPlayerEmailSettingForChange
            {
                playerGuid = PlayerGuid.PrepareGuid(),
                settingType = SettingType.PrepareGuid()
            };
        }
    }
}
