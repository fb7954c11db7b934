/*
 * Holds a bounty jackpot's settings: the chance to win, the prize list and, for each wallet, a
 * list of cost and payout percent pairs. The transport constructor converts every number to
 * decimal and pairs each wallet's parallel cost and percent arrays. CreateTransport splits those
 * pairs back into parallel arrays.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Settings of a tournament jackpot: the chance to win it, the prizes it may give (percent of
    /// the jackpot, probability) and the payouts by tournament buy-in of each wallet (parallel
    /// costs and payout percents).
    /// </summary>
    internal class BLBountyJackpotSettings : BLAbstractJackpotSettings
    {
        /// <summary>
        /// The collections are stored as given, not copied.
        /// </summary>
        public BLBountyJackpotSettings(decimal chanceToWin, IReadOnlyList<(decimal Percent, decimal Probability)> prizes,
            IReadOnlyDictionary<BLBaseGUID, IReadOnlyList<(decimal Cost, decimal PayoutPercent)>> payouts)
        {
            ChanceToWin = chanceToWin;
            Prizes = prizes;
            Payouts = payouts;
        }

        /// <summary>
        /// Missing prize or buy-in arrays become empty collections. Zip pairs costs with payout
        /// percents by position and stops at the shorter array: costs [10, 20, 30] with percents
        /// [5, 8] give [(10, 5), (20, 8)]. ToDictionary throws if two buy-in settings name the same
        /// wallet.
        /// </summary>
        public BLBountyJackpotSettings(TBountyJackpotSettings transport, IServer server)
            : this(TLConverter.GetDecimal(transport.chanceToWinJackpotPercent),
                (transport.prizes ?? new TBountyJackpotPrize[0]).Select(prize => (TLConverter.GetDecimal(prize.percent), TLConverter.GetDecimal(prize.probability))).ToList(),
                (transport.buyinsSettings ?? new TBountyJackpotBuyinsSettings[0]).ToDictionary(buyins => TLConverterBase.GetBaseGUID(buyins.wallet),
                    buyins => (IReadOnlyList<(decimal, decimal)>)buyins.costs.Zip(buyins.payoutPercents, (cost, percent) => (TLConverter.GetDecimal(cost), TLConverter.GetDecimal(percent))).ToList()))
        {
        }

        public decimal ChanceToWin { get; }

        public IReadOnlyList<(decimal Percent, decimal Probability)> Prizes { get; }

        public IReadOnlyDictionary<BLBaseGUID, IReadOnlyList<(decimal Cost, decimal PayoutPercent)>> Payouts { get; }

        /// <summary>
        /// Prizes are always sent as an array, empty if there are none. Buy-in settings are sent as
        /// null when no wallet has payouts. Each wallet's pairs are split into two arrays of equal
        /// length in the same order.
        /// </summary>
        public override TAbstractJackpotSettings CreateTransport()
        {
            return new TBountyJackpotSettings
            {
                chanceToWinJackpotPercent = TLConverter.PrepareDecimal(ChanceToWin),
                prizes = Prizes.Select(prize => new TBountyJackpotPrize { percent = TLConverter.PrepareDecimal(prize.Percent), probability = TLConverter.PrepareDecimal(prize.Probability) }).ToArray(),
                buyinsSettings = Payouts.Count == 0 ? null : Payouts.Select(wallet => new TBountyJackpotBuyinsSettings
                {
                    wallet = wallet.Key.PrepareGuid(),
                    costs = wallet.Value.Select(payout => TLConverter.PrepareDecimal(payout.Cost)).ToArray(),
                    payoutPercents = wallet.Value.Select(payout => TLConverter.PrepareDecimal(payout.PayoutPercent)).ToArray()
                }).ToArray()
            };
        }
    }
}
