using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Values shared by the business objects' display attributes.
    /// </summary>
    public static class BLBaseUtils
    {
        /// <summary>The edit mask of money columns.</summary>
        public const EditMaskKeys CurrencyMask = EditMaskKeys.Money;
    }
}
