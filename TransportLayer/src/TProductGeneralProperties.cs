/*
 * Base for product general properties with no fields; the subtypes add a decimal amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TProductGeneralProperties : TBaseTransportObject {
}
}
