/*
 * A transport object for a deposit: wallet and currency amounts, a nullable date, ids, a fraud
 * flag and promo usages.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractDeposit : TBaseTransportObject
  {
    public string ccNum;
    public TCurrencyMoney currencyAmount;
    public System.DateTime? date;
    public string externalId;
    public bool fraud;
    public TGuid internalId;
    public TPromoUsageGuidAndType[] promoUsages;
    public TMoney walletAmount;
  }
}
