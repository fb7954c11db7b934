using System;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Two amounts edited together, such as a table's stake and fee.
    /// </summary>
    [Serializable]
    public class BLDecimalPair : BaseRange<decimal>, ICloneable
    {
        public BLDecimalPair()
        {
        }

        public BLDecimalPair(decimal? from, decimal? to)
            : base(from, to)
        {
        }

        public object Clone()
        {
            return new BLDecimalPair(From, To);
        }
    }
}
