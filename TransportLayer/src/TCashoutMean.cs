/*
 * Describes one way to cash out: an account id, TGuid ids for payment mean, system and mean
 * status, a withdrawal amount and currency, and an optional count of approved deposits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCashoutMean : TIdentifiableTransportObject
  {
    public string accountId;
    public int? approvedDepositsCount;
    public TGuid paymentMean;
    public TGuid paymentMeanStatus;
    public TGuid paymentSystem;
    public TMoney withdrawalAmount;
    public TGuid withdrawalCurrency;
  }
}
