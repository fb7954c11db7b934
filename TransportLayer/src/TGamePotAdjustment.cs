/*
 * Identifiable pot adjustment record: amount, creator, nullable date, details, face, pot GUID and
 * name, jackpot and money types, owner, machine, game session, nullable round number, and
 * tournament GUID and type.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TGamePotAdjustment: TIdentifiableTransportObject {

  public TMoney amount;
  public TGamer creator;
  public DateTime? date;
  public string details;
  public string face;
  public TGuid gameSessionId;
  public TGuid jackpotType;
  public TGuid machineId;
  public TGuid moneyType;
  public TGameOwner owner;
  public TGuid potGuid;
  public string potName;
  public long? roundNumber;
  public TGuid tournamentGuid;
  public TGuid tournamentType;
  public TGuid type;

}
}
