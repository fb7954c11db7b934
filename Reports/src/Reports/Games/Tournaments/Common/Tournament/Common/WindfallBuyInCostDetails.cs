using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    /// <summary>
    /// The buy-in of a windfall and its parts: the prize part, the fee and the contributions to
    /// the windfall's jackpot and to the bounty jackpot. Shown as "cost (prize + fee + jackpot +
    /// bounty jackpot)".
    /// </summary>
    internal class WindfallBuyInCostDetails
    {
        public WindfallBuyInCostDetails(Money cost, Money prizeFee, Money fee, Money jackpotFee, Money bountyJackpotFee)
        {
            Cost = cost;
            PrizeFee = prizeFee;
            Fee = fee;
            JackpotFee = jackpotFee;
            BountyJackpotFee = bountyJackpotFee;
        }

        public Money Cost { get; }

        public Money PrizeFee { get; }

        public Money Fee { get; }

        public Money JackpotFee { get; }

        public Money BountyJackpotFee { get; }

        /// <summary>
        /// What a player pays: the buy-in cost and both jackpot contributions.
        /// </summary>
        public Money Total => Cost + JackpotFee + BountyJackpotFee;

        public override string ToString()
        {
            return string.Format("{0} ({1} + {2} + {3} + {4})", Total, PrizeFee, Fee, JackpotFee, BountyJackpotFee);
        }
    }
}
