using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    /// <summary>
    /// One stake range of an earning rule with the points it gives.
    /// </summary>
    internal class RangeAndValueBean
    {
        public RangeAndValueBean(BaseRange<decimal> range, decimal value)
        {
            Range = range;
            Value = value;
        }

        public BaseRange<decimal> Range { get; set; }

        public decimal Value { get; set; }

        /// <summary>
        /// Copies the range too, so that editing the copy leaves this one as it was.
        /// </summary>
        public RangeAndValueBean Clone()
        {
            var range = Range as BLCompPointsEarnStructureRakeRange;
            return new RangeAndValueBean(range != null ? range.Clone() : Range, Value);
        }
    }
}
