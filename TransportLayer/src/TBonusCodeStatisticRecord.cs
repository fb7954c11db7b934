/*
 * Identifiable statistics row for a bonus code, carrying the code's GUID and name, the player,
 * amount, bonus, status and a nullable date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBonusCodeStatisticRecord: TIdentifiableTransportObject {

  public TMoney amount;
  public TMoney bonus;
  public TGuid bonusCodeId;
  public string bonusCodeName;
  public DateTime? date;
  public TPlayer player;
  public TGuid status;

}
}
