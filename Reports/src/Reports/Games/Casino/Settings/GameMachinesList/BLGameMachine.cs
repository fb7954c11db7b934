/*
 * Turns a TSlotMachine from the server into a read-only row of the game machines list. Money
 * values stay as Money with their wallets, and the gain/loss percent becomes a decimal. Creator
 * and holder become BLGamer and BLPlayer objects only when present. The list shows the columns
 * named by GetOrderProperties. RoomActive, WeightTable, AvailabilityType, Creator and Player are
 * not among them.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// A game machine of the machines list: its game, face, coin, bank and state, who created it
    /// and who holds it.
    /// </summary>
    internal class BLGameMachine : BLReportBase
    {
        public BLGameMachine(TSlotMachine transport, IServer server)
            : base(transport, server)
        {
            MachineName = transport.name;
            GameName = transport.gameName;
            Face = transport.face;
            CoinValue = TLConverter.GetMoney(transport.coinValue);
            Bank = TLConverter.GetMoney(transport.bankAmount);
            PayoutPercent = transport.payoutPercent;
            // A missing gain/loss percent reads as 0.
            GainLossPrecent = transport.gainLossPercent?.GetDecimal() ?? 0;
            Enabled = transport.active;
            TestMode = transport.testMode;
            UseJackpot = transport.useJackpot;
            RoomActive = transport.roomActive;
            WeightTable = TLConverterBase.GetBaseGUID(transport.weightTable);
            AvailabilityType = TLConverterBase.GetBaseGUID(transport.availabilityType);
            // Without a creator or holder, these stay null, and CreatorLogin and PlayerName then
            // give null.
            if (transport.creator != null)
                Creator = new BLGamer(transport.creator, server);
            if (transport.holder != null)
                Player = new BLPlayer(transport.holder, server);
        }

        [CommonCategory]
        [DisplayText("Game machine name")]
        public string MachineName { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameName { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Coin value")]
        public Money CoinValue { get; }

        [CommonCategory]
        [DisplayText("Bank")]
        public Money Bank { get; }

        [CommonCategory]
        [DisplayText("Payout %")]
        public double PayoutPercent { get; }

        [CommonCategory]
        [DisplayText("Gain/Loss %")]
        public decimal GainLossPrecent { get; }

        [CommonCategory]
        [DisplayText("Enabled")]
        public bool Enabled { get; }

        [CommonCategory]
        [DisplayText("Test mode")]
        public bool TestMode { get; }

        [CommonCategory]
        [DisplayText("Jackpot")]
        public bool UseJackpot { get; }

        /// <summary>
        /// Shows the creator by login instead of as the whole object.
        /// </summary>
        [CommonCategory]
        [DisplayText("Creator")]
        public string CreatorLogin => Creator?.Login;

        [CommonCategory]
        [DisplayText("Reserved/Occupied by")]
        public string PlayerName => Player?.Name;

        /// <summary>
        /// Whether the room the machine stands in is enabled.
        /// </summary>
        public bool RoomActive { get; }

        public BLBaseGUID WeightTable { get; }

        public BLBaseGUID AvailabilityType { get; }

        public BLGamer Creator { get; }

        public BLPlayer Player { get; }

        public override string GetCaption()
        {
            return "Game Machines";
        }

        /// <summary>
        /// The names must match the property names exactly, GainLossPrecent included. They are
        /// plain strings, so a renamed property has to be renamed here too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "MachineName", "GameName", "Face", "CoinValue", "Bank", "PayoutPercent", "GainLossPrecent", "Enabled", "TestMode",
                "UseJackpot", "CreatorLogin", "PlayerName"
            };
        }
    }
}
