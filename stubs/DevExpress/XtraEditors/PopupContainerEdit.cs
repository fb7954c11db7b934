// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Editor dropping down a panel of the caller's controls; its value is whatever the caller sets.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        protected override Control GetPopupContent()
        {
            var control = Properties.PopupControl;
            if (control != null)
            {
                control.Parent?.Controls.Remove(control);
                control.Visible = true;
            }
            return control;
        }

        protected override object GetPopupValue() => EditValue;
    }
}
