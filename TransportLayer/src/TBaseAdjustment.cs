/*
 * Identifiable adjustment record with an amount, a comment, a nullable date and the initiator.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TBaseAdjustment: TIdentifiableTransportObject {

  public TMoney amount;
  public string comment;
  public DateTime? date;
  public TInitiator initiator;

}
}
