/*
 * A report filter for player email settings. It holds a dictionary-backed selection of setting
 * types and an optional list of player GUIDs, and GetTransport turns both into a
 * TGetPlayerEmailSettingsFilter for the server. Only the setting types are serialized and ordered
 * as a filter property; the player list exists only in memory.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    /// <summary>
    /// Filter is designed to get player settings for exact types.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLPlayerEmailSettingsFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// The selectable values come from the DYID_PLAYER_EMAIL_SETTING_TYPE dictionary.
        /// </summary>
        [DictionarySelector("DYID_PLAYER_EMAIL_SETTING_TYPE", true)]
        private ListSelector settingType;

        /// <summary>
        /// Excluded from serialization, so after the serialization constructor runs this field is
        /// null until Ids is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;


        protected BLPlayerEmailSettingsFilter() { }

        protected BLPlayerEmailSettingsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        protected BLPlayerEmailSettingsFilter(IServer server) : base(server) { }

        #region Filters

        [FilterCategory]
        [DisplayText("Types")]
        public ListSelector SettingType
        {
            get { return settingType; }
            set { settingType = value; }
        }

        /// <summary>
        /// Unlike SettingType, this property has no FilterCategory or DisplayText attribute.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerIds; }
            set { playerIds = value; }
        }

        #endregion

        public override object GetTransport()
        {
            // Both the selected types and the player ids become GUID arrays through the same
            // PrepareGUIDArray conversion.
            var transport = new TGetPlayerEmailSettingsFilter
            {
                settingTypes = TLConverter.PrepareGUIDArray(settingType),
                playerIds = TLConverter.PrepareGUIDArray(playerIds)
            };

            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // Ids is not listed, so only SettingType takes part in the filter ordering.
            return new string[] { "SettingType" };
        }
    }
}
