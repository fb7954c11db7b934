namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Cell value that the grid shows as a link; the link button is shown only when ShowButton is
    /// true.
    /// </summary>
    public class LinkValue
    {
        public LinkValue(object value, bool showButton)
        {
            Value = value;
            ShowButton = showButton;
        }

        public object Value { get; }

        public bool ShowButton { get; }

        /// <summary>
        /// Whether the link can be followed; a derived link may hide it for other reasons.
        /// </summary>
        public virtual bool Showlink => ShowButton;

        public override string ToString()
        {
            return Value?.ToString() ?? string.Empty;
        }
    }
}
