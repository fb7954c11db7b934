/*
 * Describes a payment means property by label, category and type, together with its constraints.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansPropertyDescription: TIdentifiableTransportObject {

  public TPaymentMeansPropertyConstraints constraints;
  public string label;
  public TGuid propertyCategory;
  public TGuid propertyType;
}
}
