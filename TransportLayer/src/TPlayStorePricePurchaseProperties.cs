/*
 * Subtype of the price purchase properties that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPlayStorePricePurchaseProperties: TPricePurchaseProperties {
}
}
