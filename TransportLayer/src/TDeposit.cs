/*
 * Identifiable deposit record: order amount and fee in TCurrencyMoney, top-up amount and fee in
 * TMoney, status, payment means and system, external ids, first and fraud flags, promo usages,
 * nullable start and finish dates, and the initiator and user.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDeposit: TIdentifiableTransportObject {

  public string comment;
  public string depositDetails;
  public string externalId1;
  public string externalId2;
  public DateTime? finishDate;
  public bool first;
  public bool fraud;
  public TUser initiator;
  public TGuid internalId;
  public TCurrencyMoney orderAmount;
  public TCurrencyMoney orderPlayerFee;
  public TGuid paymentMeansGuid;
  public string paymentMeansNumber;
  public TGuid paymentSystemType;
  public TPromoUsageGuidAndType[] promoUsages;
  public DateTime? startDate;
  public TGuid status;
  public TMoney topUpAmount;
  public TMoney topUpPlayerFee;
  public TUser user;
  public string userFace;

}
}
