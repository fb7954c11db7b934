/*
 * Identifiable analysis record for a player with balance, bonus, nullable registration date,
 * suspicion GUIDs and a conflicting player's public info.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPlayerAnalizerRecord: TIdentifiableTransportObject {

  public TMoney balance;
  public TMoney bonus;
  public TPublicPlayerInfo conflictPlayer;
  public TPlayer player;
  public DateTime? registrationDate;
  public TGuid[] suspicionsId;

}
}
