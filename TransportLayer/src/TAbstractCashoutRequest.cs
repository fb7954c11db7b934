/*
 * A public-field transport object for a cashout request. It holds amounts split into paid, pending
 * and canceled parts, the payment system and means, staff and user comments, the initiator and the
 * status. Its two dates are nullable, so either may be absent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAbstractCashoutRequest : TIdentifiableTransportObject
  {
    public bool admin;
    public string adminComment;
    public TMoney amount;
    public TMoney canceledAmount;
    public string commentToUser;
    public System.DateTime? dateCashout;
    public TXmlValidString details;
    public bool hasStoredPaymentMeans;
    public TInitiator initiator;
    public TMoney paidAmount;
    public TGuid paymentMeans;
    public string paymentMeansNumber;
    public TGuid paymentSystem;
    public string paymentSystemName;
    public TMoney pendingAmount;
    public System.DateTime? playerRegDate;
    public TGuid status;
    public string userComment;
    public string userCommentPrefix;
  }
}
