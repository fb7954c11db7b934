namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// A count of things that are not money (tickets): values of one type sum together.
    /// </summary>
    public class SummableValue : ISummableValue
    {
        public SummableValue(SummableValueType type, decimal value)
        {
            Type = type;
            Value = value;
        }

        public SummableValueType Type { get; }

        public decimal Value { get; }

        public ISummableValueKey Key => new SummableValueTypeKey(Type);

        public ISummableValue Add(ISummableValue value)
        {
            return new SummableValue(Type, Value + ((SummableValue)value).Value);
        }

        public ISummableValue Divide(int count)
        {
            return new SummableValue(Type, Value / count);
        }

        public override string ToString()
        {
            return $"{Value:0.##} {Type}";
        }
    }
}
