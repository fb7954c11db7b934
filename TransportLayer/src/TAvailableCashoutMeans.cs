/*
 * Bundles cashout means, exchange rates, deposit records, last deposit and withdrawal dates and a
 * three-state trustedUser flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAvailableCashoutMeans : TIdentifiableTransportObject
  {
    public TCashoutMean[] cashoutMeans;
    public TCurrencyExchangeRate[] currencyExchangeRates;
    public TDepositForCashout[] depositForCashouts;
    public System.DateTime? lastDepositDate;
    public System.DateTime? lastWithdrawalDate;
    public TMoney totalDeposits;
    /// <summary>
    /// An array of amounts, whereas totalDeposits is a single TMoney.
    /// </summary>
    public TMoney[] totalWithdrawals;
    public bool? trustedUser;
  }
}
