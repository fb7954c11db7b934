// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor with buttons beside its text.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonPressed;

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public override BaseEdit CreateEditor() => new ButtonEdit();

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }
}
