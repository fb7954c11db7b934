/*
 * Adds seven TMoney totals to every TJackpot field, so one object carries both a jackpot and its
 * balances.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJackpotListItem : TJackpot
    {
        public TMoney adjustments;
        public TMoney closingBalance;
        public TMoney fees;
        public TMoney houseRevenue;
        public TMoney openingBalance;
        public TMoney totalTurnover;
        public TMoney winnings;
    }
}
