/*
 * Holds one nullable horizon date, which may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonymsConfig : TBaseTransportObject
    {
        public DateTime? horizon;
    }
}
