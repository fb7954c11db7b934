/*
 * Describes one jackpot as public fields on an identifiable transport object. Amounts are TMoney,
 * while type, status and money kind are TGuid references. TJackpotListItem extends it with balance
 * totals, and TJackpots collects instances of it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpot : TIdentifiableTransportObject
    {
        public int? botPeriodSeconds;
        public TMoney currentAmount;
        public string face;
        public TMoney initialAmount;
        public TGuid jackpotType;
        public TMoney lowerBoundForBotToHitJackpot;
        public TGuid moneyType;
        public string name;
        public int number;
        public TGameOwner owner;
        public double percent;
        public TAbstractJackpotSettings[] settings;
        public bool? simulated;
        public TMoney simulatedAmount;
        public TDecimal singleIncreaseByBots;
        public TGuid status;
        public TMoney upperBoundForBotToHitJackpot;
    }
}
