/*
 * Base for product purchase properties with no fields; the subtypes add a clan GUID.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TProductPurchaseProperties : TBaseTransportObject {
}
}
