/*
 * Base for price general properties with no fields of its own; the subtypes add a productId or an
 * amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPriceGeneralProperties : TBaseTransportObject {
}
}
