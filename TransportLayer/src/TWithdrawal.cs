/*
 * Identifiable withdrawal: cashout GUID, order amount and fee in TCurrencyMoney, charged amount
 * and fee in TMoney, status, payment means and system, comment and commentToUser, withdrawal
 * details, external id, nullable start and finish dates, and the initiator and user.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TWithdrawal: TIdentifiableTransportObject {

  public TGuid cashoutId;
  public TMoney chargedAmount;
  public TMoney chargedPlayerFee;
  public string comment;
  public string commentToUser;
  public string externalId;
  public DateTime? finishDate;
  public TUser initiator;
  public TGuid internalId;
  public TCurrencyMoney orderAmount;
  public TCurrencyMoney orderPlayerFee;
  public TGuid paymentMeansGuid;
  public string paymentMeansNumber;
  public TGuid paymentSystemType;
  public DateTime? startDate;
  public TGuid status;
  public TUser user;
  public string userFace;
  public string withdrawalDetails;

}
}
