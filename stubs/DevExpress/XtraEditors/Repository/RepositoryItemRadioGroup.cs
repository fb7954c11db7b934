// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a radio group: its options.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ObservableCollection<RadioGroupItem> Items { get; } = new ObservableCollection<RadioGroupItem>();

        public override BaseEdit CreateEditor() => new RadioGroup();
    }
}
