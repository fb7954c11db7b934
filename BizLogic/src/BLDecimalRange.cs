using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Amount bounds of a filter; they travel as the low and high of a TDecimalRange.
    /// </summary>
    [Serializable]
    public class BLDecimalRange : BaseRange<decimal>, ICloneable
    {
        public BLDecimalRange()
        {
        }

        public BLDecimalRange(decimal? from, decimal? to)
            : base(from, to)
        {
        }

        public BLDecimalRange(TDecimalRange transport)
            : base(transport?.low.GetDecimalNullable(), transport?.high.GetDecimalNullable())
        {
        }

        public object Clone()
        {
            return new BLDecimalRange(From, To);
        }

        public TDecimalRange CreateTransport()
        {
            return new TDecimalRange { low = From.PrepareDecimal(), high = To.PrepareDecimal() };
        }
    }
}
