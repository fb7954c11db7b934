// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Text editor for separated tokens; while the user types a token, the known tokens are
    /// suggested. EditValue is the whole separated text.
    /// </summary>
    public class TokenEdit : TextEdit
    {
        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTokenEdit();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl == null)
            {
                return;
            }
            var source = new AutoCompleteStringCollection();
            source.AddRange(Properties.Tokens.Select(token => token.Description).ToArray());
            TextBox.AutoCompleteCustomSource = source;
            TextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            TextBox.AutoCompleteMode = source.Count > 0 ? AutoCompleteMode.Suggest : AutoCompleteMode.None;
        }
    }
}
