/*
 * Turns one played-round transport into a read-only row of the game rounds report, holding the
 * round number, its start and finish times, the player's login, the game name and four money
 * values. Attributes give the captions, and GetOrderProperties fixes the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
    /// <summary>
    /// A round of a casino game session: its number, times and money.
    /// </summary>
    internal class BLGameRound : BLReportBase
    {
        public BLGameRound(TPlayerRound transport, IServer server)
            : base(transport, server)
        {
            Number = transport.number;
            // Both dates are nullable and are copied as they came, so a round with no finish date
            // shows an empty cell.
            StartDate = transport.startDate;
            FinishDate = transport.finishDate;
            // A missing player or game leaves the column null instead of throwing.
            Player = transport.player?.login;
            Game = transport.game?.gameName;
            // Each of the four amounts goes through the money converter separately, so each keeps
            // whatever money type the transport gives it.
            Bets = TLConverter.GetMoney(transport.bets);
            Payouts = TLConverter.GetMoney(transport.payouts);
            GainLoss = TLConverter.GetMoney(transport.gainLoss);
            Balance = TLConverter.GetMoney(transport.balance);
        }

        [CommonCategory]
        [DisplayText("Round")]
        public int Number { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime? StartDate { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        public DateTime? FinishDate { get; }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string Game { get; }

        [CommonCategory]
        [DisplayText("Bets")]
        public Money Bets { get; }

        [CommonCategory]
        [DisplayText("Payouts")]
        public Money Payouts { get; }

        [CommonCategory]
        [DisplayText("Gain/Loss")]
        public Money GainLoss { get; }

        [CommonCategory]
        [DisplayText("Balance")]
        public Money Balance { get; }

        public override string GetCaption()
        {
            return "Game Rounds";
        }

        public override string[] GetOrderProperties()
        {
            // These names must match the property names exactly; they set the column order from
            // the round number to the balance.
            return new[] { "Number", "StartDate", "FinishDate", "Player", "Game", "Bets", "Payouts", "GainLoss", "Balance" };
        }
    }
}
