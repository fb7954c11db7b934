using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// What one bad beat jackpot paid at a table group: to the players of its BBJ hands, and to
    /// the players at the other tables of the setting; summed per jackpot.
    /// </summary>
    internal class BbjWinStats : ISummableValue
    {
        public BbjWinStats(BLBaseGUID id, string name, decimal handsAmount, decimal otherAmount, BLBaseGUID wallet, int hands)
        {
            Id = id;
            Name = name;
            Wallet = wallet;
            HandsAmount = new Money(handsAmount, wallet);
            OtherAmount = new Money(otherAmount, wallet);
            Hands = hands;
        }

        public BLBaseGUID Id { get; }

        public string Name { get; }

        public BLBaseGUID Wallet { get; }

        public Money HandsAmount { get; }

        public Money OtherAmount { get; }

        /// <summary>
        /// All that the jackpot paid.
        /// </summary>
        public Money Amount => HandsAmount + OtherAmount;

        public int Hands { get; }

        public ISummableValueKey Key => new SummableValueKey<BLBaseGUID>(Id);

        public ISummableValue Add(ISummableValue value)
        {
            var other = (BbjWinStats)value;
            return new BbjWinStats(Id, Name, HandsAmount.Value + other.HandsAmount.Value, OtherAmount.Value + other.OtherAmount.Value, Wallet, Hands + other.Hands);
        }

        public ISummableValue Divide(int count)
        {
            return new BbjWinStats(Id, Name, HandsAmount.Value / count, OtherAmount.Value / count, Wallet, Hands / count);
        }

        public override string ToString()
        {
            return $"{Amount} ({Hands})";
        }
    }
}
