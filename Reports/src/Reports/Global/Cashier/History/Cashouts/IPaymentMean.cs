using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    /// <summary>
    /// A payment mean that a withdrawal is paid to: the amount taken from the wallet, the same
    /// amount in the payment mean's currency, and the least amount it takes.
    /// </summary>
    internal interface IPaymentMean
    {
        Money WithdrawalAmount { get; set; }

        CurrencyMoney WithdrawalAmountInCurrency { get; set; }

        BLBaseGUID WithdrawalCurrencyId { get; }

        decimal MinWithdrawalAmount { get; set; }
    }
}
