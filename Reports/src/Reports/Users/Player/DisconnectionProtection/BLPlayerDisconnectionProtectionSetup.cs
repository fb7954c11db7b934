/*
 * Editable report object for a player's disconnection protection setup for one game meta type. The
 * constructor turns the transport's game type GUID into a GameMetaType enum and looks up a display
 * name. It also copies days, protections left and resets left. GetTransport reverses the enum
 * conversion with the same converter and sends back the current, possibly edited, values.
 * GetCaption and GetOrderProperties give the title and the property order used for display.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
	[ClassVersion("1.3")]
    class BLPlayerDisconnectionProtectionSetup : BLReportBase, ITransportable
    {
        /// <summary>
        /// Kept so GetTransport can send the same game type back; it is not exposed as an editable
        /// property.
        /// </summary>
        private readonly GameMetaType gameMetaType;

        public BLPlayerDisconnectionProtectionSetup(TPlayerDisconnectionProtectionSetup transport, IServer server)
            : base(transport, server)
        {
            // GetTransport rebuilds a GUID from the converter built on Constants.GameMetaTypes, so
            // both directions must use the same converter.
            this.gameMetaType = new GameMetaTypeEnumConverter(Constants.GameMetaTypes)
                .CreateEnum(TLConverterBase.GetBaseGUID(transport.gameMetaType));
            var gameMetaTypes = SessionData.GamesConfig.GameMetaTypesDictionary;
            // A game type missing from the session's dictionary shows as "Unknown" instead of
            // raising an exception on lookup.
            this.GameMetaTypeName = gameMetaTypes.ContainsKey(this.gameMetaType) ? 
                gameMetaTypes[this.gameMetaType] : "Unknown";
            this.Days = transport.days;
            this.ProtectionsLeft = transport.protectionsLeft;
            this.ResetsLeft = transport.resetsLeft;
        }

        /// <summary>
        /// Builds an instance without a transport, so GameMetaTypeName stays null and the other
        /// values keep their defaults.
        /// </summary>
        protected BLPlayerDisconnectionProtectionSetup()
        {
        }

        [CommonCategory]
        [DisplayText("Game type")]
        public string GameMetaTypeName { get; }

        [CommonCategory]
        [DisplayText("Disconnection protection period, days")]
        [EditMaskString(EditMaskKeys.Numeric)]
        public int Days { get; set; }

        [CommonCategory]
        [DisplayText("Disconnection protection limit")]
		[EditMaskString(EditMaskKeys.IntNonnegativeWithNull)]
        public int ProtectionsLeft { get; set; }

        [CommonCategory]
        [DisplayText("Disconnection protection resets")]
		[EditMaskString(EditMaskKeys.IntNonnegativeWithNull)]
        public int ResetsLeft { get; set; }

        /// <summary>
        /// GameMetaTypeName is display-only and is not sent; Days, ProtectionsLeft and ResetsLeft
        /// are sent as edited.
        /// </summary>
        public object GetTransport()
        {
            return new TPlayerDisconnectionProtectionSetup
            {
                days = this.Days,
                gameMetaType = TLConverter.PrepareGuid(new GameMetaTypeEnumConverter(Constants.GameMetaTypes)
                    .CreateId(this.gameMetaType)),
                protectionsLeft = this.ProtectionsLeft,
                resetsLeft = this.ResetsLeft
            };
        }

        public override string GetCaption()
        {
            return "Disconnection Protection";
        }

        /// <summary>
        /// Display order differs from declaration order: Days comes last, after the two counters.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.GameMetaTypeName),
                nameof(this.ProtectionsLeft),
                nameof(this.ResetsLeft),
                nameof(this.Days)
            };
        }
    }
}
