/*
 * A pseudonym string with a nullable date and image data held in a byte array.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonym : TIdentifiableTransportObject
    {
        public DateTime? date;
        public byte[] imageValue;
        public string pseudonym;
    }
}
