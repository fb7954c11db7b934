using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    /// <summary>
    /// The ordered rate sets of one exchange type and wallet; the kind of set that a new row gets
    /// is left to the subclass.
    /// </summary>
    abstract class BLCompPointsExchangeRateSettings
    {
        private readonly List<BLBaseCompPointsExchangeRatesSet> rateSets = new List<BLBaseCompPointsExchangeRatesSet>();

        public ICollection<BLBaseCompPointsExchangeRatesSet> RateSets
        {
            get { return rateSets.AsReadOnly(); }
            set
            {
                var sets = value.ToList();
                rateSets.Clear();
                rateSets.AddRange(sets);
            }
        }

        public bool ContainsOnlyOneRateSetWithAllLevels => rateSets.Count(set => set.AllPlayerLevel) == 1;

        public abstract BLBaseCompPointsExchangeRatesSet CreateNewRatesSet();
    }
}
