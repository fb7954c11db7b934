/*
 * Identifiable bonus code: an amount or percent, usage caps and counters, a deposit minimum,
 * allowed payment systems, status, type and an optional player.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBonusCode: TIdentifiableTransportObject {

  public TMoney amount;
  /// <summary>
  /// Nullable, so a code can be sent with no expiry date set.
  /// </summary>
  public DateTime? expireDate;
  public long maxUsageCount;
  public long maxUserUsageCount;
  public TMoney minDepositAmount;
  public string name;
  public TGuid[] paymentSystems;
  public TMoney percent;
  public TPlayer player;
  public TGuid status;
  public TMoney sumAmount;
  public TMoney sumDeposit;
  public TGuid type;
  public long usageCount;

}
}
