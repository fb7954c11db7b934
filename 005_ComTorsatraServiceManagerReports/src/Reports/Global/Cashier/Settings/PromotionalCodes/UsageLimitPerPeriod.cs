using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// At most Max usages in every period of UnitCount units of UnitType; no Max means no limit.
    /// </summary>
    internal class UsageLimitPerPeriod
    {
        public long? Max { get; set; }

        public int UnitCount { get; set; }

        public BLBaseGUID UnitType { get; set; }
    }
}
