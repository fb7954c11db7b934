namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// A cell value that carries more than it shows; the cell sorts and shows by Value.
    /// </summary>
    public class ReportValue<T>
    {
        public ReportValue(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override string ToString() => Value?.ToString();
    }
}
