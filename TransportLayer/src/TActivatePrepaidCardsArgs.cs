/*
 * Bundles a prepaid card identifier set with a payment type GUID as the arguments for activating
 * prepaid cards.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TActivatePrepaidCardsArgs: TBaseTransportObject {

  public TPrepaidCardIdentifiers identifiers;

  public TGuid paymentType;

}
}
