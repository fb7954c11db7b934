/*
 * Identifiable chargeback record tying a deposit GUID and its dates to order amount and fee in
 * TCurrencyMoney, charged amount and fee in TMoney, bonuses, payment means and users.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TChargeback: TIdentifiableTransportObject {

  public TBonusReward[] bonuses;
  public TMoney chargedAmount;
  public TMoney chargedPlayerFee;
  public DateTime? depositFinishDate;
  public TGuid depositId;
  public DateTime? depositStartDate;
  public DateTime? finishDate;
  /// <summary>
  /// Typed TUser here, unlike the TInitiator used by adjustments and captchas.
  /// </summary>
  public TUser initiator;
  public TGuid internalId;
  public TCurrencyMoney orderAmount;
  public TCurrencyMoney orderPlayerFee;
  public TGuid paymentMeansGuid;
  public string paymentMeansNumber;
  public TGuid paymentSystemType;
  public DateTime? startDate;
  public TUser user;
  public string userFace;

}
}
