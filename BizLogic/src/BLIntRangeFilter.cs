using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Count bounds of a filter; they travel as the from and to of a TIntRange.
    /// </summary>
    [Serializable]
    public class BLIntRangeFilter : BaseRange<int>
    {
        public BLIntRangeFilter()
        {
        }

        public BLIntRangeFilter(int? from, int? to)
            : base(from, to)
        {
        }

        public TIntRange CreateTransport()
        {
            return new TIntRange { from = From, to = To };
        }
    }
}
