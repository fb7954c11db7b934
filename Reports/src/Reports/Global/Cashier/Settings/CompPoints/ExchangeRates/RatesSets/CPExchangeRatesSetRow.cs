using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets
{
    /// <summary>
    /// A row of the rate sets grid: its place in the order and the levels that its set covers,
    /// taken from the levels offered.
    /// </summary>
    class CPExchangeRatesSetRow
    {
        private readonly IList<BLBaseGUID> levels;

        public CPExchangeRatesSetRow(BLBaseCompPointsExchangeRatesSet ratesSet, IList<BLBaseGUID> levels)
        {
            RatesSet = ratesSet;
            this.levels = levels;
        }

        public BLBaseCompPointsExchangeRatesSet RatesSet { get; }

        public int Order { get; set; }

        public IEnumerable<BLBaseGUID> Levels => RatesSet.AllPlayerLevel ? levels : levels.Where(RatesSet.LevelIds.Contains);
    }
}
