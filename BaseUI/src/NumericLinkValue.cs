using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Link cell holding a number, so that the column can be sorted and summed by its value.
    /// </summary>
    public class NumericLinkValue : LinkValue, IComparable
    {
        public NumericLinkValue(long value, bool showButton)
            : base(value, showButton)
        {
        }

        public new long Value => (long)base.Value;

        public int CompareTo(object obj)
        {
            return obj is NumericLinkValue other ? Value.CompareTo(other.Value) : 1;
        }
    }
}
