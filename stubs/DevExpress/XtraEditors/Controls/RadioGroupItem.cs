// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An option of a radio group: the value it stands for and its text.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }
}
