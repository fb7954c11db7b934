namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    partial class ResetPlayerDisconnectionProtectionSettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.playerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.resetSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.pokerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.chineseCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pokerCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chineseCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // playerLabelControl
            // 
            this.playerLabelControl.Location = new System.Drawing.Point(13, 13);
            this.playerLabelControl.Name = "playerLabelControl";
            this.playerLabelControl.Size = new System.Drawing.Size(34, 13);
            this.playerLabelControl.TabIndex = 1;
            this.playerLabelControl.Text = "Player:";
            // 
            // resetSimpleButton
            // 
            this.resetSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.resetSimpleButton.Location = new System.Drawing.Point(173, 84);
            this.resetSimpleButton.Name = "resetSimpleButton";
            this.resetSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.resetSimpleButton.TabIndex = 2;
            this.resetSimpleButton.Text = "Reset";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.Location = new System.Drawing.Point(254, 84);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "Cancel";
            // 
            // pokerCheckEdit
            // 
            this.pokerCheckEdit.Location = new System.Drawing.Point(13, 33);
            this.pokerCheckEdit.Name = "pokerCheckEdit";
            this.pokerCheckEdit.Properties.AutoWidth = true;
            this.pokerCheckEdit.Properties.Caption = "Reset Poker Disconnection Settings";
            this.pokerCheckEdit.Size = new System.Drawing.Size(191, 19);
            this.pokerCheckEdit.TabIndex = 4;
            this.pokerCheckEdit.CheckedChanged += new System.EventHandler(this.pokerCheckEdit_CheckedChanged);
            // 
            // chineseCheckEdit
            // 
            this.chineseCheckEdit.Location = new System.Drawing.Point(13, 59);
            this.chineseCheckEdit.Name = "chineseCheckEdit";
            this.chineseCheckEdit.Properties.AutoWidth = true;
            this.chineseCheckEdit.Properties.Caption = "Reset Chinese Poker Disconnection Settings";
            this.chineseCheckEdit.Size = new System.Drawing.Size(232, 19);
            this.chineseCheckEdit.TabIndex = 5;
            this.chineseCheckEdit.CheckedChanged += new System.EventHandler(this.pokerCheckEdit_CheckedChanged);
            // 
            // ResetPlayerDisconnectionProtectionSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 119);
            this.Controls.Add(this.chineseCheckEdit); 
            this.Controls.Add(this.pokerCheckEdit);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.resetSimpleButton);
            this.Controls.Add(this.playerLabelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ResetPlayerDisconnectionProtectionSettingForm";
            this.ShowIcon = false;
            this.Text = "Reset Disconnection Settings";
            ((System.ComponentModel.ISupportInitialize)(this.pokerCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chineseCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl playerLabelControl;
        private DevExpress.XtraEditors.SimpleButton resetSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.CheckEdit pokerCheckEdit;
        private DevExpress.XtraEditors.CheckEdit chineseCheckEdit;
    }
}
