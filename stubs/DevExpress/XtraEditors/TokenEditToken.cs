// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>A token a token editor suggests: its text and value.</summary>
    public class TokenEditToken
    {
        public TokenEditToken(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public object Value { get; }
    }
}
