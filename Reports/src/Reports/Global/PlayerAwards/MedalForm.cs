/*
 * Edits a MedalBean. The constructor builds the controls and binds the type and language lists,
 * ShowBean copies the bean's values into them, and the bean calls back when loading or saving
 * ends. Texts are kept per language in the bean's LocalizedInfos: switching language first stores
 * what was typed for the language shown. OK stores the texts and the other fields into the bean,
 * disables itself and calls Save; the save callback re-enables OK and closes with OK only on
 * success.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// The create and edit medal dialog: type, weight, state, both images, and a name and a
    /// description for each language; OK hands the values to the bean's Save and closes once the
    /// server has taken them.
    /// </summary>
    class MedalForm : Form
    {
        readonly MedalBean bean;
        /// <summary>
        /// The combos bind to key-value pairs: the Value is shown and the Key is read back as
        /// SelectedValue.
        /// </summary>
        readonly ComboBox type = new ComboBox { Name = "Type", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
        /// <summary>
        /// Weight runs from -100000000 to 100000000, and ShowBean clamps the bean's weight into
        /// that range.
        /// </summary>
        readonly NumericUpDown weight = new NumericUpDown { Name = "Weight", Minimum = -100000000, Maximum = 100000000 };
        readonly CheckBox active = new CheckBox { Name = "Active", Text = "Active" };
        readonly ComboBox language = new ComboBox { Name = "Language", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
        readonly TextBox medalName = new TextBox { Name = "MedalName" };
        readonly TextBox description = new TextBox { Name = "Description", Multiline = true, Height = 60 };
        readonly Button ok = new Button { Name = "OK", Text = "OK" };
        /// <summary>
        /// The language whose texts the boxes show now. It is null while none is shown, and then
        /// KeepTexts stores nothing.
        /// </summary>
        BLBaseGUID shownLanguage;

        public MedalForm(MedalBean bean)
        {
            this.bean = bean;
            Width = 420;
            Height = 420;
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            type.DataSource = bean.MedalTypes.ToList();
            language.DataSource = bean.Languages.ToList();
            var smallImage = new Button { Name = "SmallImage", Text = "Small image...", Width = 150 };
            var bigImage = new Button { Name = "BigImage", Text = "Big image...", Width = 150 };
            // Cancelling the file dialog gives null, which keeps the previous image.
            smallImage.Click += (sender, args) => bean.SmallImage = OpenImage() ?? bean.SmallImage;
            bigImage.Click += (sender, args) => bean.BigImage = OpenImage() ?? bean.BigImage;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            foreach (Control control in new Control[]
                     {
                         new Label { Text = "Type" }, type, new Label { Text = "Weight" }, weight, active, smallImage, bigImage,
                         new Label { Text = "Language" }, language, new Label { Text = "Name" }, medalName,
                         new Label { Text = "Description" }, description, ok, cancel
                     })
            {
                // Widens every control to at least 300 pixels and leaves wider ones as they are.
                control.Width = Math.Max(control.Width, 300);
                layout.Controls.Add(control);
            }
            Controls.Add(layout);
            CancelButton = cancel;
            language.SelectedIndexChanged += (sender, args) => ShowLanguage();
            ok.Click += (sender, args) => Save();
            // The loaded flag is ignored, so the bean is shown again whatever the load's outcome.
            bean.OnLoadCompleted = loaded => this.OnUiThread(ShowBean);
            // On failure, OK is enabled again and the dialog stays open for another try.
            bean.OnSaveCompleted = saved => this.OnUiThread(() =>
            {
                ok.Enabled = true;
                if (saved)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            });
            // Shows the bean at once as well, so its values are visible before any load callback
            // arrives.
            ShowBean();
        }

        static ImageData OpenImage()
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
                return dialog.ShowDialog() == DialogResult.OK ? new ImageData(File.ReadAllBytes(dialog.FileName)) : null;
        }

        void ShowBean()
        {
            type.SelectedValue = bean.SelectedType;
            // Example: a bean weight of 200000000 is shown as 100000000, because a Value outside
            // the range would throw.
            weight.Value = Math.Max(weight.Minimum, Math.Min(weight.Maximum, bean.Weight));
            active.Checked = bean.Activate;
            // Cleared first so that ShowLanguage cannot store the boxes' old texts over the
            // freshly loaded ones.
            shownLanguage = null;
            // A default language is selected only when it is in the list; otherwise the current
            // selection stays.
            if (bean.DefaultLanguageId != null && bean.Languages.ContainsKey(bean.DefaultLanguageId))
                language.SelectedValue = bean.DefaultLanguageId;
            ShowLanguage();
        }

        // Keeps the texts typed for the language shown, then shows those of the language chosen.
        void ShowLanguage()
        {
            KeepTexts();
            shownLanguage = language.SelectedValue as BLBaseGUID;
            // With no language selected, the empty guid is looked up; a miss leaves info null and
            // the boxes empty.
            bean.LocalizedInfos.TryGetValue(shownLanguage ?? BLBaseGUID.EmptyGuid, out MedalBean.LocalizedInfo info);
            medalName.Text = info?.Name ?? string.Empty;
            description.Text = info?.Desciption ?? string.Empty;
        }

        void KeepTexts()
        {
            if (shownLanguage != null)
                bean.LocalizedInfos[shownLanguage] = new MedalBean.LocalizedInfo(medalName.Text, description.Text);
        }

        void Save()
        {
            KeepTexts();
            // If no type is selected, SelectedValue is null and SelectedType becomes null.
            bean.SelectedType = (BLBaseGUID)type.SelectedValue;
            bean.Weight = (int)weight.Value;
            bean.Activate = active.Checked;
            // OK stays disabled until the save callback, so a second click cannot start another
            // save while one is running.
            ok.Enabled = false;
            bean.Save();
        }
    }
}
