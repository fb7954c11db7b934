/*
 * Converts a player's cashout tax details from the transport, once, into get-only values: the
 * current deposit benefit and current year benefit amounts, whether tax is enabled, and the tax
 * percent as a decimal.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLPlayerCashoutTaxInfo
    {
        public BLPlayerCashoutTaxInfo(TPlayerCashoutTaxInfo transport, IServer server)
        {
            this.CurrentDepositBenefit = TLConverter.GetMoney(transport.currentDepositBenefit);
            this.CurrentYearBenefit = TLConverter.GetMoney(transport.currentYearBenefit);
            this.TaxEnabled = transport.taxEnabled;
            this.TaxPercent = TLConverter.GetDecimal(transport.taxPercent);
        }

        public Money CurrentDepositBenefit { get; }
        public Money CurrentYearBenefit { get; }
        public bool TaxEnabled { get; }
        public decimal TaxPercent { get; }
    }
}
