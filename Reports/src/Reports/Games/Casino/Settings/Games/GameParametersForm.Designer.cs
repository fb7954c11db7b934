using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    partial class GameParametersForm
    {
        private System.ComponentModel.IContainer components = null;

        private LabelControl noteLabel;
        private LabelControl gameTextLabelControl;
        private LabelControl currencyTextLabelControl;
        private LabelControl gameLabelControl;
        private LabelControl currencyLabelControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            this.gameTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currencyTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.warningLabel.Appearance.Options.UseForeColor = true;
            this.warningLabel.Location = new System.Drawing.Point(12, 338);
            this.warningLabel.Size = new System.Drawing.Size(337, 0);
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(500, 338);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(581, 338);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(678, 338);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(759, 338);
            // 
            // tabControl
            // 
            this.tabControl.MinimumSize = new System.Drawing.Size(500, 0);
            this.tabControl.Size = new System.Drawing.Size(818, 289);
            // 
            // noteLabel
            // 
            this.noteLabel.Appearance.Options.UseTextOptions = true;
            this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.noteLabel.Location = new System.Drawing.Point(198, 6);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(403, 26);
            this.noteLabel.TabIndex = 1;
            this.noteLabel.Text = "Note: These GAME settings are applied at the GAME level of parameter hierarchy. Rooms and Game Machines of this GAME may override these settings!";
            // 
            // gameTextLabelControl
            // 
            this.gameTextLabelControl.Location = new System.Drawing.Point(13, 4);
            this.gameTextLabelControl.Name = "gameTextLabelControl";
            this.gameTextLabelControl.Size = new System.Drawing.Size(31, 13);
            this.gameTextLabelControl.TabIndex = 7;
            this.gameTextLabelControl.Text = "Game:";
            // 
            // currencyTextLabelControl
            // 
            this.currencyTextLabelControl.Location = new System.Drawing.Point(13, 21);
            this.currencyTextLabelControl.Name = "currencyTextLabelControl";
            this.currencyTextLabelControl.Size = new System.Drawing.Size(48, 13);
            this.currencyTextLabelControl.TabIndex = 8;
            this.currencyTextLabelControl.Text = "Currency:";
            // 
            // gameLabelControl
            // 
            this.gameLabelControl.Location = new System.Drawing.Point(50, 4);
            this.gameLabelControl.Name = "gameLabelControl";
            this.gameLabelControl.Size = new System.Drawing.Size(26, 13);
            this.gameLabelControl.TabIndex = 9;
            this.gameLabelControl.Text = "game";
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Location = new System.Drawing.Point(67, 21);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 10;
            this.currencyLabelControl.Text = "currency";
            // 
            // GameParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 373);
            this.Controls.Add(this.currencyTextLabelControl);
            this.Controls.Add(this.gameTextLabelControl);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.currencyLabelControl);
            this.Controls.Add(this.gameLabelControl);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "GameParametersForm";
            this.Text = "GameParametersForm";
            this.Controls.SetChildIndex(this.gameLabelControl, 0);
            this.Controls.SetChildIndex(this.currencyLabelControl, 0);
            this.Controls.SetChildIndex(this.warningLabel, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.noteLabel, 0);
            this.Controls.SetChildIndex(this.gameTextLabelControl, 0);
            this.Controls.SetChildIndex(this.currencyTextLabelControl, 0);
            this.Controls.SetChildIndex(this.saveButton, 0);
            this.Controls.SetChildIndex(this.nextButton, 0);
            this.Controls.SetChildIndex(this.prevButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
