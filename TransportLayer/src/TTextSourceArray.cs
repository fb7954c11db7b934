/*
 * Wraps an array of TTextSource items as one transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TTextSourceArray : TBaseTransportObject {
        public TTextSource[] sources;
    }
}
