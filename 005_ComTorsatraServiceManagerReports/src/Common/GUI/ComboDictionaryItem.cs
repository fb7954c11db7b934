namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// A value offered in a list, shown by its caption.
    /// </summary>
    public class ComboDictionaryItem<T>
    {
        public ComboDictionaryItem(T value, string caption)
        {
            Value = value;
            Caption = caption;
        }

        public T Value { get; }

        public string Caption { get; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
