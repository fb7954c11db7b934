using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// At most Max usages in every period of UnitCount units of UnitType; no Max means no limit.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class UsageLimitPerPeriod
    {
        [DisplayText("Max usages")]
        public long? Max { get; set; }

        [DisplayText("Period units")]
        public int UnitCount { get; set; }

        [DisplayText("Period unit")]
        public BLBaseGUID UnitType { get; set; }

        /// <summary>
        /// The maximum, beside the limit's name in the properties window; blank for no limit.
        /// </summary>
        public override string ToString() => Max?.ToString() ?? string.Empty;
    }
}
