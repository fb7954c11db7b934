/*
 * Dialog that shows the player's login and one check box for each enabled game kind. Reset is
 * enabled only while at least one box is checked. ResetPoker and ResetChinese read the boxes after
 * the dialog closes.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    partial class ResetPlayerDisconnectionProtectionSettingForm : BaseForm
    {
        private ResetPlayerDisconnectionProtectionSettingForm()
        {
            this.InitializeComponent();
        }

        public ResetPlayerDisconnectionProtectionSettingForm(string playerLogin, bool pokerEnabled, bool chineseEnabled) : this()
        {
            // Reset starts disabled. Setting a box to checked below raises CheckedChanged, which
            // turns Reset back on; if neither kind is enabled, Reset stays off.
            this.resetSimpleButton.Enabled = false;
            this.playerLabelControl.Text = string.Format("Player: {0}", playerLogin);

            // A hidden box is also left unchecked, so ResetPoker or ResetChinese can only be true
            // for a kind the caller enabled.
            this.pokerCheckEdit.Visible = pokerEnabled;
            this.pokerCheckEdit.Checked = pokerEnabled;

            this.chineseCheckEdit.Visible = chineseEnabled;
            this.chineseCheckEdit.Checked = chineseEnabled;
        }

        private void pokerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes share this handler, so either change updates Reset.
            this.resetSimpleButton.Enabled = pokerCheckEdit.Checked||chineseCheckEdit.Checked;
        }

        public bool ResetPoker => this.pokerCheckEdit.Checked;
        public bool ResetChinese => this.chineseCheckEdit.Checked;
    }
}
