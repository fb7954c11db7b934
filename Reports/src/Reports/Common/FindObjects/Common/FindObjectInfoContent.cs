/*
 * Builds the popup of a search box: a white 24-pixel strip holding a text label and, on its left,
 * an information icon that is hidden at first. Callers show PopupControl and drive it through
 * InfoText and IconVisible.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
  /// <summary>
  /// Popup content of a search box that shows a one-line hint or error, with an optional
  /// "working" icon before it.
  /// </summary>
  internal class FindObjectInfoContent
  {
    private readonly PopupContainerControl popupContainerControl;
    private readonly PictureBox iconPictureBox;
    private readonly LabelControl infoLabelControl;

    public FindObjectInfoContent()
    {
      iconPictureBox = new PictureBox
      {
        Dock = DockStyle.Left,
        Width = 20,
        SizeMode = PictureBoxSizeMode.CenterImage,
        Image = SystemIcons.Information.ToBitmap(),
        Visible = false
      };
      infoLabelControl = new LabelControl { Dock = DockStyle.Fill, Padding = new Padding(3) };
      popupContainerControl = new PopupContainerControl { Height = 24 };
      popupContainerControl.Appearance.BackColor = Color.White;
      popupContainerControl.Appearance.Options.UseBackColor = true;
      // WinForms docks the last added control first. Adding the label before the icon lets the
      // icon take its 20-pixel strip and the label fill the rest; in the other order the label
      // would cover the icon.
      popupContainerControl.Controls.Add(infoLabelControl);
      popupContainerControl.Controls.Add(iconPictureBox);
    }

    public PopupContainerControl PopupControl => popupContainerControl;

    public string InfoText
    {
      get => infoLabelControl.Text;
      set => infoLabelControl.Text = value;
    }

    public bool IconVisible
    {
      set => iconPictureBox.Visible = value;
    }
  }
}
