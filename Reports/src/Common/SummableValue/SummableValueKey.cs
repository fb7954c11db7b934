using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Key made of one value: values sum together when their key values are equal.
    /// </summary>
    public class SummableValueKey<T> : ISummableValueKey
    {
        public SummableValueKey(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override bool Equals(object obj)
        {
            return obj is SummableValueKey<T> other && EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }
    }
}
