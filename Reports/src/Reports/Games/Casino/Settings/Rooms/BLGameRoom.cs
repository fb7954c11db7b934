/*
 * Turns a TGameRoom from the server into a read-only row of the rooms list. Every value is copied
 * once in the constructor, and the money fields go through TLConverter.GetMoney. The attributes
 * give each property its column title, GetOrderProperties fixes the column order by property name,
 * and GetCaption names the list. The edit, reset and statistics actions read a selected row's
 * Name, GameName, Guid, Server and RoomBank.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// A game room of the rooms list: its game, machines, bank and results.
    /// </summary>
    internal class BLGameRoom : BLReportBase
    {
        public BLGameRoom(TGameRoom transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            GameName = transport.gameName;
            Active = transport.active;
            MachinesCount = transport.machinesCount;
            ActiveMachinesCount = transport.activeMachinesCount;
            SessionsCount = transport.sessionsCount;
            PayoutPercent = transport.payoutPercent;
            // The real payout percent may be absent on the transport. It then shows as 0, so a
            // missing value and a real 0 look the same.
            RealPayoutPercent = transport.realPayoutPercent?.GetDecimal() ?? 0;
            RoomBank = TLConverter.GetMoney(transport.roomBank);
            Bet = TLConverter.GetMoney(transport.bet);
            Win = TLConverter.GetMoney(transport.win);
            GainLossAmount = TLConverter.GetMoney(transport.gainLossAmount);
            CreationDate = transport.creationDate;
            // Creator is the login of the user who created the room, or null when the transport
            // has no creator.
            Creator = transport.creator?.login;
        }

        [CommonCategory]
        [DisplayText("Room name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameName { get; }

        [CommonCategory]
        [DisplayText("Enabled")]
        public bool Active { get; }

        [CommonCategory]
        [DisplayText("Machines")]
        public int MachinesCount { get; }

        [CommonCategory]
        [DisplayText("Active machines")]
        public int ActiveMachinesCount { get; }

        [CommonCategory]
        [DisplayText("Sessions")]
        public int SessionsCount { get; }

        [CommonCategory]
        [DisplayText("Payout %")]
        public double PayoutPercent { get; }

        [CommonCategory]
        [DisplayText("Real payout %")]
        public decimal RealPayoutPercent { get; }

        [CommonCategory]
        [DisplayText("Room bank")]
        public Money RoomBank { get; }

        [CommonCategory]
        [DisplayText("Bet")]
        public Money Bet { get; }

        [CommonCategory]
        [DisplayText("Win")]
        public Money Win { get; }

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        public Money GainLossAmount { get; }

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime? CreationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        public string Creator { get; }

        public override string GetCaption()
        {
            return "Game Rooms";
        }

        public override string[] GetOrderProperties()
        {
            // These are plain strings, unlike nameof, so the compiler does not check them against
            // the property names above when a property is renamed.
            return new[]
            {
                "Name", "GameName", "Active", "MachinesCount", "ActiveMachinesCount", "SessionsCount", "PayoutPercent",
                "RealPayoutPercent", "RoomBank", "Bet", "Win", "GainLossAmount", "CreationDate", "Creator"
            };
        }
    }
}
