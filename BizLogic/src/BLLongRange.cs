using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Whole-number bounds of a filter; they travel as the low and high of a TLongRange.
    /// </summary>
    [Serializable]
    public class BLLongRange : BaseRange<long>
    {
        public BLLongRange()
        {
        }

        public BLLongRange(long? from, long? to)
            : base(from, to)
        {
        }

        public BLLongRange(TLongRange transport)
            : base(transport?.low, transport?.high)
        {
        }

        public TLongRange CreateTransport()
        {
            return new TLongRange { low = From, high = To };
        }
    }
}
