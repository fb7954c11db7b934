using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common
{
    /// <summary>
    /// What a tournament player won from the bounty jackpot: the amount and the number of wins.
    /// </summary>
    internal class BountyJackpotWin
    {
        public BountyJackpotWin(Money amount, int count)
        {
            Amount = amount;
            Count = count;
        }

        public Money Amount { get; }

        public int Count { get; }

        public override string ToString()
        {
            return Count > 0 ? $"{Amount} ({Count})" : string.Empty;
        }
    }
}
