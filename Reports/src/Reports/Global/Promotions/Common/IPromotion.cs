using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// A report row that tells which promotion paid it, so OpenPromotionAction can open that
    /// promotion's settings.
    /// </summary>
    internal interface IPromotion
    {
        BLBaseGUID PromoTypeId { get; }

        BLBaseGUID PromotionId { get; }

        BLBaseGUID DepositCurrency { get; }

        BLBaseGUID DepositPaymentSystem { get; }

        IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; }
    }
}
