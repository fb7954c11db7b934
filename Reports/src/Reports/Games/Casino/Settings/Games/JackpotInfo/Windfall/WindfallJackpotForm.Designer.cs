namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    partial class WindfallJackpotForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jackpotNameTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.jackpotNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.jackpotCurrencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.editWindfallSettingsHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.editWindfallSettingsHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jackpotNameTextLabelControl
            // 
            this.jackpotNameTextLabelControl.Location = new System.Drawing.Point(12, 9);
            this.jackpotNameTextLabelControl.Name = "jackpotNameTextLabelControl";
            this.jackpotNameTextLabelControl.Size = new System.Drawing.Size(71, 13);
            this.jackpotNameTextLabelControl.TabIndex = 0;
            this.jackpotNameTextLabelControl.Text = "Windfall name:";
            // 
            // jackpotNameLabelControl
            // 
            this.jackpotNameLabelControl.Location = new System.Drawing.Point(139, 9);
            this.jackpotNameLabelControl.Name = "jackpotNameLabelControl";
            this.jackpotNameLabelControl.Size = new System.Drawing.Size(62, 13);
            this.jackpotNameLabelControl.TabIndex = 1;
            this.jackpotNameLabelControl.Text = "jackpotName";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(87, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Windfall currency:";
            // 
            // jackpotCurrencyLabelControl
            // 
            this.jackpotCurrencyLabelControl.Location = new System.Drawing.Point(139, 32);
            this.jackpotCurrencyLabelControl.Name = "jackpotCurrencyLabelControl";
            this.jackpotCurrencyLabelControl.Size = new System.Drawing.Size(79, 13);
            this.jackpotCurrencyLabelControl.TabIndex = 3;
            this.jackpotCurrencyLabelControl.Text = "jackpotCurrency";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 56);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(99, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Current pot amount:";
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Location = new System.Drawing.Point(291, 56);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 6;
            this.currencyLabelControl.Text = "currency";
            // 
            // editWindfallSettingsHyperLinkEdit
            // 
            this.editWindfallSettingsHyperLinkEdit.EditValue = "Open windfall settings";
            this.editWindfallSettingsHyperLinkEdit.Location = new System.Drawing.Point(12, 140);
            this.editWindfallSettingsHyperLinkEdit.Name = "editWindfallSettingsHyperLinkEdit";
            this.editWindfallSettingsHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.editWindfallSettingsHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.editWindfallSettingsHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editWindfallSettingsHyperLinkEdit.Size = new System.Drawing.Size(118, 18);
            this.editWindfallSettingsHyperLinkEdit.TabIndex = 7;
            this.editWindfallSettingsHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editWindfallSettingsHyperLinkEdit_OpenLink);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Location = new System.Drawing.Point(177, 163);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 8;
            this.saveSimpleButton.Text = "Adjust";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Location = new System.Drawing.Point(258, 163);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 9;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // amountTextEdit
            // 
            this.amountTextEdit.Location = new System.Drawing.Point(139, 53);
            this.amountTextEdit.Name = "amountTextEdit";
            this.amountTextEdit.Size = new System.Drawing.Size(146, 20);
            this.amountTextEdit.TabIndex = 5;
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(139, 79);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Properties.MaxLength = 256;
            this.commentMemoEdit.Size = new System.Drawing.Size(194, 54);
            this.commentMemoEdit.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 80);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Comment:";
            // 
            // WindfallJackpotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 198);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.commentMemoEdit);
            this.Controls.Add(this.amountTextEdit);
            this.Controls.Add(this.closeSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.editWindfallSettingsHyperLinkEdit);
            this.Controls.Add(this.currencyLabelControl);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.jackpotCurrencyLabelControl);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.jackpotNameLabelControl);
            this.Controls.Add(this.jackpotNameTextLabelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WindfallJackpotForm";
            this.ShowIcon = false;
            this.Text = "Windfall pot adjustment";
            ((System.ComponentModel.ISupportInitialize)(this.editWindfallSettingsHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl jackpotNameTextLabelControl;
        private DevExpress.XtraEditors.LabelControl jackpotNameLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl jackpotCurrencyLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.HyperLinkEdit editWindfallSettingsHyperLinkEdit;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraEditors.TextEdit amountTextEdit;
        private DevExpress.XtraEditors.MemoEdit commentMemoEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
