using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Count bounds of a filter, From up to To; a null bound leaves that side open.
    /// </summary>
    [Serializable]
    public class BLIntRangeFilter
    {
        public BLIntRangeFilter()
        {
        }

        public BLIntRangeFilter(int? from, int? to)
        {
            From = from;
            To = to;
        }

        public int? From { get; set; }

        public int? To { get; set; }

        public bool IsEmpty => From == null && To == null;

        public TIntRange CreateTransport()
        {
            return new TIntRange { from = From, to = To };
        }

        public override string ToString()
        {
            return From + " - " + To;
        }
    }
}
