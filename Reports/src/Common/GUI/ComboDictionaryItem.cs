namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// A key offered in a list, shown by its value (the caption).
    /// </summary>
    public class ComboDictionaryItem<T>
    {
        public ComboDictionaryItem(T key, string value)
        {
            Key = key;
            Value = value;
        }

        public T Key { get; }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }
    }
}
