/*
 * Identifiable record pairing a player and webmaster with a nullable registration date and
 * suspicion GUIDs.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TWebmasterAnalizerRecord: TIdentifiableTransportObject {

  public TPlayer player;
  public DateTime? registrationDate;
  public TGuid[] suspicionsId;
  public TWebmaster webmaster;
}
}
