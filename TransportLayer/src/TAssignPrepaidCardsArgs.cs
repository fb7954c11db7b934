/*
 * Bundles an agent GUID, card identifiers, a payment type and an activateCards flag as one
 * transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TAssignPrepaidCardsArgs: TBaseTransportObject {

  public bool activateCards;

  public TGuid agentGuid;

  public TPrepaidCardIdentifiers identifiers;

  public TGuid paymentType;

}
}
