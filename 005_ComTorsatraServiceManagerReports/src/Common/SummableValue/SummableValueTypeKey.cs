using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Key of a count of one type: counts of one type sum together.
    /// </summary>
    public class SummableValueTypeKey : ISummableValueKey, IEquatable<SummableValueTypeKey>
    {
        public SummableValueTypeKey(SummableValueType type)
        {
            Type = type;
        }

        public SummableValueType Type { get; }

        public bool Equals(SummableValueTypeKey other)
        {
            return other != null && Type == other.Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SummableValueTypeKey);
        }

        public override int GetHashCode()
        {
            return Type.GetHashCode();
        }
    }
}
