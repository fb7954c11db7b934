using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// The buy-in range of a poker table group and its cap, shown as "min - max, cap N"; a group
    /// of Chinese poker has a cap only.
    /// </summary>
    internal class BuyInAndCap
    {
        public BuyInAndCap(TMoney minBuyIn, TMoney maxBuyIn, TMoney cap)
            : this(cap)
        {
            MinBuyIn = TLConverter.GetMoneyNullable(minBuyIn);
            MaxBuyIn = TLConverter.GetMoneyNullable(maxBuyIn);
        }

        public BuyInAndCap(TMoney cap)
        {
            Cap = TLConverter.GetMoneyNullable(cap);
        }

        public Money? MinBuyIn { get; }

        public Money? MaxBuyIn { get; }

        public Money? Cap { get; }

        public override string ToString()
        {
            string buyIn = MinBuyIn == null && MaxBuyIn == null ? null : $"{MinBuyIn} - {MaxBuyIn}";
            string cap = Cap == null ? null : $"cap {Cap}";
            return buyIn == null ? cap ?? string.Empty : cap == null ? buyIn : $"{buyIn}, {cap}";
        }
    }
}
