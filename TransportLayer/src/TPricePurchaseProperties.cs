/*
 * Base for price purchase properties with no fields, extended by subtypes that also add none.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPricePurchaseProperties : TBaseTransportObject {
}
}
