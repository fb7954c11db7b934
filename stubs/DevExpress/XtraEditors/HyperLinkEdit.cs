// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows EditValue as a link. A click raises OpenLink; unless a handler sets Handled, the value
    /// is opened as an address. A click on the link is the editor's own MouseClick too.
    /// </summary>
    public class HyperLinkEdit : BaseEdit
    {
        public HyperLinkEdit()
        {
            var link = new LinkLabel { AutoEllipsis = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            link.LinkClicked += (s, e) => PerformOpenLink();
            link.MouseClick += (s, e) => OnMouseClick(e);
            SetInnerControl(link);
        }

        public event OpenLinkEventHandler OpenLink;

        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;

        public override string Text
        {
            get => Convert.ToString(EditValue);
            set => EditValue = value;
        }

        public void PerformOpenLink()
        {
            if (!Enabled || Properties.ReadOnly)
            {
                return;
            }
            var args = new OpenLinkEventArgs(EditValue);
            OpenLink?.Invoke(this, args);
            if (!args.Handled && args.EditValue is string address && Uri.IsWellFormedUriString(address, UriKind.Absolute))
            {
                Process.Start(address);
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();

        protected override void UpdateEditor()
        {
            if (InnerControl != null)
            {
                InnerControl.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(EditValue) : Properties.Caption;
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateEditor();
        }
    }
}
