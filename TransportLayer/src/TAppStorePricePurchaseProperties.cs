/*
 * Subtype of the price purchase properties that adds no fields, so only its runtime type sets it
 * apart.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TAppStorePricePurchaseProperties: TPricePurchaseProperties {
}
}
