using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
    /// <summary>
    /// Stake range of an earning rule. A To equal to AndMoreValue marks the open-ended last range,
    /// shown as "From and more" when UseValueAndMoreToStringFormat is set.
    /// </summary>
    internal class BLCompPointsEarnStructureRakeRange : BaseRange<decimal>
    {
        public decimal AndMoreValue { get; set; }

        public bool UseValueAndMoreToStringFormat { get; set; }

        public BLCompPointsEarnStructureRakeRange Clone()
        {
            return (BLCompPointsEarnStructureRakeRange) MemberwiseClone();
        }

        public override string ToString()
        {
            return UseValueAndMoreToStringFormat && To == AndMoreValue ? From + " and more" : base.ToString();
        }
    }
}
