// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a token editor: the tokens it suggests and the separators between tokens.</summary>
    public class RepositoryItemTokenEdit : RepositoryItemTextEdit
    {
        public RepositoryItemTokenEdit()
        {
            Tokens.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ObservableCollection<TokenEditToken> Tokens { get; } = new ObservableCollection<TokenEditToken>();

        public Collection<string> Separators { get; } = new Collection<string> { "," };

        public override BaseEdit CreateEditor() => new TokenEdit();
    }
}
