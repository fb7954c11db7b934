using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// A game bonus amount with the part of it still in play, shown as "amount (in play)".
    /// </summary>
    internal class GameBonusAmount
    {
        public GameBonusAmount(Money amount, Money inPlay)
        {
            Amount = amount;
            InPlay = inPlay;
        }

        public Money Amount { get; }

        public Money InPlay { get; }

        public override string ToString()
        {
            return Amount + " (" + InPlay + ")";
        }
    }
}
