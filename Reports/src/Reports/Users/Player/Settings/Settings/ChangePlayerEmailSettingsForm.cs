/*
 * A confirmation dialog showing a caption and a multi-line message. Its Continue button returns
 * DialogResult.OK and its Cancel button returns DialogResult.Cancel, which the caller checks after
 * ShowDialog.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal partial class ChangePlayerEmailSettingsForm : BaseForm
    {
        private ChangePlayerEmailSettingsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to the private constructor runs InitializeComponent first, so labelControl
        /// exists before its text is set.
        /// </summary>
        public ChangePlayerEmailSettingsForm(string caption, string message) : this()
        {
            SetText(caption);
            labelControl.Text = message;
        }

        private void SetText(string text)
        {
            Text = text;
        }
    }
}
