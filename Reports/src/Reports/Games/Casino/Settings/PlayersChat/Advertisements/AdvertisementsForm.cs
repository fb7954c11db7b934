/*
 * Lets the user browse and edit advertisements held by the bean, which owns the list, the loading
 * and the saving. Loading fills the list and turns on Add and Save. Picking an item copies its
 * values into the editors, and each editor change is written straight into the selected object, so
 * Save sends whatever the objects hold. Preview images load on demand through the bean and are
 * shown only if their advertisement is still selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    /// <summary>
    /// Window of the players' chat advertisements: the list, the selected advertisement's values
    /// edited in place and its preview image, loaded when it is first selected.
    /// </summary>
    internal class AdvertisementsForm : Form
    {
        private readonly AdvertisementsBean bean;
        private readonly ListBox list = new ListBox { Dock = DockStyle.Left, Width = 200 };
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        private readonly TextBox nameEdit = new TextBox { Width = 250 };
        private readonly ComboBox faceEdit = new ComboBox { Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox linkUrlEdit = new TextBox { Width = 250 };
        private readonly CheckBox enabledEdit = new CheckBox { Text = "Enabled" };
        private readonly PictureBox preview = new PictureBox { Width = 250, Height = 120, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button addButton = new Button { Text = "Add", Enabled = false };
        private readonly Button saveButton = new Button { Text = "Save", Enabled = false };
        /// <summary>
        /// True while ShowSelected fills the editors, so the change events that filling raises are
        /// not written back into the advertisement.
        /// </summary>
        private bool filling;

        public AdvertisementsForm(AdvertisementsBean bean)
        {
            this.bean = bean;
            Text = "Advertisements";
            Width = 560;
            Height = 360;
            StartPosition = FormStartPosition.CenterScreen;
            // The face choices are fixed when the form is built, and the drop-down list style
            // means a face outside them cannot be typed.
            faceEdit.Items.AddRange(bean.Faces.Cast<object>().ToArray());
            AddRow("Name", nameEdit);
            AddRow("Face", faceEdit);
            AddRow("Link URL", linkUrlEdit);
            AddRow("", enabledEdit);
            AddRow("Preview", preview);
            var close = new Button { Text = "Close" };
            close.Click += (sender, e) => Close();
            CancelButton = close;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { addButton, saveButton, close });
            Controls.Add(table);
            Controls.Add(list);
            // Docking runs from the last control added, so the bottom bar and the left list take
            // their space before the filled table takes the rest.
            Controls.Add(buttons);

            list.SelectedIndexChanged += (sender, e) => ShowSelected();
            nameEdit.TextChanged += (sender, e) => Edit(advertisement => advertisement.Name = nameEdit.Text);
            faceEdit.SelectedIndexChanged += (sender, e) => Edit(advertisement => advertisement.Face = (string)faceEdit.SelectedItem);
            linkUrlEdit.TextChanged += (sender, e) => Edit(advertisement => advertisement.LinkUrl = linkUrlEdit.Text);
            enabledEdit.CheckedChanged += (sender, e) => Edit(advertisement => advertisement.Enabled = enabledEdit.Checked);
            addButton.Click += (sender, e) => Add();
            saveButton.Click += (sender, e) =>
            {
                // Save stays disabled until OnSave reports back; a failed save enables it again
                // but leaves the form open.
                saveButton.Enabled = false;
                bean.Save();
            };

            bean.OnLoad = Loaded;
            bean.OnLoadImages = ImagesLoaded;
            bean.OnSave = saved =>
            {
                saveButton.Enabled = true;
                if (saved)
                    Close();
            };
        }

        private BLAdvertisementEditable Selected => list.SelectedItem as BLAdvertisementEditable;

        private void AddRow(string caption, Control editor)
        {
            // RowCount++ gives the new row's index and grows the table: the first call puts its
            // pair in row 0 and leaves RowCount at 1.
            int row = table.RowCount++;
            table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, row);
            table.Controls.Add(editor, 1, row);
        }

        private void Loaded(bool loaded)
        {
            // After a failed load the list stays empty and Add and Save stay off.
            if (!loaded)
                return;
            list.Items.AddRange(bean.Advertisements.Cast<object>().ToArray());
            addButton.Enabled = saveButton.Enabled = true;
            // Selecting the bean's preselected advertisement runs ShowSelected through
            // SelectedIndexChanged.
            if (bean.SelectedAdvertisement != null)
                list.SelectedItem = bean.SelectedAdvertisement;
        }

        private void Add()
        {
            // A new advertisement takes the first face, or null when there are none, and is added
            // to both the bean's list and the list box.
            var advertisement = new BLAdvertisementEditable(null) { Face = bean.Faces.FirstOrDefault() };
            bean.Advertisements.Add(advertisement);
            list.Items.Add(advertisement);
            // Selecting it shows it in the editors; since it has no Guid, no preview is requested
            // for it.
            list.SelectedItem = advertisement;
        }

        private void ShowSelected()
        {
            BLAdvertisementEditable advertisement = Selected;
            filling = true;
            nameEdit.Text = advertisement?.Name;
            faceEdit.SelectedItem = advertisement?.Face;
            linkUrlEdit.Text = advertisement?.LinkUrl;
            // With no selection the editors are cleared and Enabled is unchecked.
            enabledEdit.Checked = advertisement != null && advertisement.Enabled;
            filling = false;
            ShowPreview(advertisement);
            // Images are requested only for advertisements that have a Guid and no preview yet, so
            // reselecting one whose preview has arrived requests nothing.
            if (advertisement?.Guid != null && advertisement.PreviewImage == null)
                bean.LoadImages(advertisement.Guid);
        }

        private void ImagesLoaded(bool loaded, BLAdvertisementEditable advertisement)
        {
            // The reference comparison drops an image that arrives after the user has moved to
            // another advertisement.
            if (loaded && advertisement == Selected)
                ShowPreview(advertisement);
        }

        private void ShowPreview(BLAdvertisementEditable advertisement)
        {
            byte[] image = advertisement?.PreviewImage;
            // An empty array is treated like null, so no image is built from zero bytes.
            preview.Image = image == null || image.Length == 0 ? null : System.Drawing.Image.FromStream(new MemoryStream(image));
        }

        private void Edit(Action<BLAdvertisementEditable> change)
        {
            if (!filling && Selected != null)
                change(Selected);
        }
    }
}
