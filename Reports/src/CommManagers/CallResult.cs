namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// The value a server call produced, and whether it succeeded.
    /// </summary>
    public class CallResult<T>
    {
        public static CallResult<T> Empty { get; } = new CallResult<T>(false, default(T));

        public CallResult(T value)
            : this(true, value)
        {
        }

        public CallResult(bool isLoaded, T value)
        {
            IsLoaded = isLoaded;
            Value = value;
        }

        public bool IsLoaded { get; }

        public T Value { get; }
    }
}
