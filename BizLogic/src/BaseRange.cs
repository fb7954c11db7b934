using System;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Bounds from From up to To; a bound left null leaves that side open. Ranges sort by From,
    /// then by To, an open side first.
    /// </summary>
    [Serializable]
    public abstract class BaseRange<T> : IComparable where T : struct, IComparable<T>
    {
        protected BaseRange()
        {
        }

        protected BaseRange(T? from, T? to)
        {
            From = from;
            To = to;
        }

        public T? From { get; set; }

        public T? To { get; set; }

        public bool IsEmpty => From == null && To == null;

        public int CompareTo(object obj)
        {
            if (!(obj is BaseRange<T> other))
            {
                return 1;
            }
            int result = Compare(From, other.From);
            return result != 0 ? result : Compare(To, other.To);
        }

        public override string ToString()
        {
            return From + " - " + To;
        }

        private static int Compare(T? left, T? right)
        {
            if (left == null || right == null)
            {
                return (left != null).CompareTo(right != null);
            }
            return left.Value.CompareTo(right.Value);
        }
    }
}
