using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Amount bounds of a filter, Low up to High; a null bound leaves that side open.
    /// </summary>
    [Serializable]
    public class BLDecimalRange
    {
        public BLDecimalRange()
        {
        }

        public BLDecimalRange(decimal? low, decimal? high)
        {
            Low = low;
            High = high;
        }

        public BLDecimalRange(TDecimalRange transport)
            : this(TLConverterBase.GetDecimalNullable(transport?.low), TLConverterBase.GetDecimalNullable(transport?.high))
        {
        }

        public decimal? Low { get; set; }

        public decimal? High { get; set; }

        public bool IsEmpty => Low == null && High == null;

        public TDecimalRange CreateTransport()
        {
            return new TDecimalRange
            {
                low = TLConverterBase.PrepareDecimal(Low),
                high = TLConverterBase.PrepareDecimal(High)
            };
        }

        public override string ToString()
        {
            return Low + " - " + High;
        }
    }
}
