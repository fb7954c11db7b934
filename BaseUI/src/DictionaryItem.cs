namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// One entry of a dictionary as a value: its key and its value.
    /// </summary>
    public class DictionaryItem<TKey, TValue>
    {
        public DictionaryItem(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; }

        public TValue Value { get; }

        public override string ToString()
        {
            return Value?.ToString();
        }
    }
}
