namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// Layout item whose field is an object edited in place: Init shows the object, Update writes
    /// the editor's state back into it.
    /// </summary>
    public abstract class ValueLayoutItemValueViewModel<T> : LayoutItemValueViewModel<T>
        where T : class
    {
        /// <summary>
        /// The object last set, which Update writes into.
        /// </summary>
        public T Value { get; private set; }

        public override T GetValue()
        {
            if (Value != null)
            {
                Update(Value);
            }

            return Value;
        }

        public override void SetValue(T value)
        {
            Value = value;
            if (value != null)
            {
                Init(value);
            }

            ResetChanged();
        }

        protected abstract void Update(T value);

        protected abstract void Init(T value);
    }
}
