/*
 * Turns one TPlayerGameSession from the server into a read-only report row. The constructor copies
 * every value once. Dates, room, face, round count and comment are copied as they are. Player,
 * game and machine names go through null-safe member access, and the five money amounts go through
 * TLConverter.GetMoney. The properties have only getters, so a row never changes after it is
 * built.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    /// <summary>
    /// A casino game session of a player: when, which game and machine, and its money.
    /// </summary>
    internal class BLGameSessionForServer : BLReportBase
    {
        public BLGameSessionForServer(TPlayerGameSession transport, IServer server)
            : base(transport, server)
        {
            StartDate = transport.startDate;
            EndDate = transport.endDate;
            // A session with no player object gives a null Player instead of an exception.
            Player = transport.player?.login;
            // Game and GameMachine both come from transport.game, as its gameName and tableName;
            // when game is null, both are null.
            Game = transport.game?.gameName;
            GameMachine = transport.game?.tableName;
            RoomName = transport.roomName;
            Face = transport.face;
            GameCount = transport.gameCount;
            // All five amounts go through the same TLConverter.GetMoney call, so any change to how
            // transport amounts are read applies to all of them alike.
            InitialBalance = TLConverter.GetMoney(transport.initialBalance);
            Bets = TLConverter.GetMoney(transport.bets);
            Payouts = TLConverter.GetMoney(transport.payouts);
            GainLossAmount = TLConverter.GetMoney(transport.gainLossAmount);
            ClosingBalance = TLConverter.GetMoney(transport.closingBalance);
            Comment = transport.comment;
        }

        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime? StartDate { get; }

        [CommonCategory]
        [DisplayText("End date")]
        public DateTime? EndDate { get; }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string Game { get; }

        [CommonCategory]
        [DisplayText("Game machine")]
        public string GameMachine { get; }

        [CommonCategory]
        [DisplayText("Room name")]
        public string RoomName { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// Labelled Rounds although the property is named GameCount; the order list below uses the
        /// property name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Rounds")]
        public long GameCount { get; }

        [CommonCategory]
        [DisplayText("Initial balance")]
        public Money InitialBalance { get; }

        [CommonCategory]
        [DisplayText("Bets")]
        public Money Bets { get; }

        [CommonCategory]
        [DisplayText("Payouts")]
        public Money Payouts { get; }

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        public Money GainLossAmount { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        public Money ClosingBalance { get; }

        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment { get; }

        public override string GetCaption()
        {
            return "Casino Game Sessions";
        }

        public override string[] GetOrderProperties()
        {
            // The strings match the property names exactly, including GameCount for the one
            // labelled Rounds, so renaming a property means changing its string here too.
            return new[]
            {
                "StartDate", "EndDate", "Player", "Game", "GameMachine", "RoomName", "Face", "GameCount", "InitialBalance", "Bets",
                "Payouts", "GainLossAmount", "ClosingBalance", "Comment"
            };
        }
    }
}
