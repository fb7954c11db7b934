using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Whole-number bounds of a filter, Low up to High; a null bound leaves that side open.
    /// </summary>
    [Serializable]
    public class BLLongRange
    {
        public BLLongRange()
        {
        }

        public BLLongRange(long? low, long? high)
        {
            Low = low;
            High = high;
        }

        public BLLongRange(TLongRange transport)
            : this(transport?.low, transport?.high)
        {
        }

        public long? Low { get; set; }

        public long? High { get; set; }

        public bool IsEmpty => Low == null && High == null;

        public TLongRange CreateTransport()
        {
            return new TLongRange { low = Low, high = High };
        }

        public override string ToString()
        {
            return Low + " - " + High;
        }
    }
}
