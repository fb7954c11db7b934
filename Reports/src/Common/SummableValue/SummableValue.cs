/*
 * Counts things of one SummableValueType. Key wraps the type, so SummableValues groups and sums
 * counts of an equal type. Add and Divide return new instances and leave this one unchanged.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// A count of things of one type, e.g. tickets; counts of one type sum together.
    /// </summary>
    public class SummableValue : ISummableValue
    {
        public SummableValue(SummableValueType type, int count)
        {
            Type = type;
            Count = count;
        }

        public SummableValueType Type { get; }

        public int Count { get; }

        public ISummableValueKey Key => new SummableValueKey<SummableValueType>(Type);

        public ISummableValue Add(ISummableValue value)
        {
            // The argument must be a SummableValue, or the cast throws InvalidCastException;
            // grouping by equal key keeps sums within one class.
            return new SummableValue(Type, Count + ((SummableValue)value).Count);
        }

        public ISummableValue Divide(int count)
        {
            // Integer division truncates, e.g. 7 tickets divided by 2 gives 3; a count of 0 throws
            // DivideByZeroException.
            return new SummableValue(Type, Count / count);
        }

        public override string ToString()
        {
            return Count + " " + Type;
        }
    }
}
