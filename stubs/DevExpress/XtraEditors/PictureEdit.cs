// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Shows an image; EditValue is the image itself or its bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            SetInnerControl(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom });
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image
        {
            get => ((PictureBox)InnerControl).Image;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        protected override void UpdateEditor()
        {
            if (InnerControl == null)
            {
                return;
            }
            var box = (PictureBox)InnerControl;
            switch (EditValue)
            {
                case Image image:
                    box.Image = image;
                    break;
                case byte[] bytes when bytes.Length > 0:
                    box.Image = Image.FromStream(new MemoryStream(bytes));
                    break;
                default:
                    box.Image = null;
                    break;
            }
        }
    }
}
