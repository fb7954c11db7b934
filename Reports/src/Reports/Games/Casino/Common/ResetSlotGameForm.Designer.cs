using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    partial class ResetGameMachineForm
    {
        private IContainer components = null;
        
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
            this.warningLabel = new DevExpress.XtraEditors.LabelControl();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Appearance.Options.UseTextOptions = true;
            this.warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.warningLabel.Location = new System.Drawing.Point(12, 10);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(313, 52);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "WARNING: This operation will clear current game state information, clear stats an" +
    "d disconnect players of ALL [Room_Name] room machines";
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(82, 68);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(75, 23);
            this.resetBtn.TabIndex = 1;
            this.resetBtn.Text = "Reset";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(180, 68);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // ResetGameMachineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 101);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.warningLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetGameMachineForm";
            this.ShowIcon = false;
            this.Text = "Reset Game Machine";
            this.ResumeLayout(false);

        }
        
        #endregion

        protected DevExpress.XtraEditors.LabelControl warningLabel;
        protected DevExpress.XtraEditors.SimpleButton resetBtn;
        protected DevExpress.XtraEditors.SimpleButton cancelBtn;
    }
    
    partial class ResetSlotGameForm
    {
        private IContainer components = null;
        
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
            this.resetOptonsRG = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.resetOptonsRG.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Appearance.Options.UseTextOptions = true;
            this.warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.warningLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.warningLabel.Size = new System.Drawing.Size(368, 43);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(106, 138);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(211, 138);
            // 
            // resetOptonsRG
            // 
            this.resetOptonsRG.Location = new System.Drawing.Point(12, 59);
            this.resetOptonsRG.Name = "resetOptonsRG";
            this.resetOptonsRG.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resetOptonsRG.Properties.Appearance.Options.UseBackColor = true;
            this.resetOptonsRG.Properties.Appearance.Options.UseTextOptions = true;
            this.resetOptonsRG.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.resetOptonsRG.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.resetOptonsRG.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.resetOptonsRG.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resetOptonsRG.Size = new System.Drawing.Size(368, 62);
            this.resetOptonsRG.TabIndex = 3;
            // 
            // ResetSlotGameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 176);
            this.Controls.Add(this.resetOptonsRG);
            this.Name = "ResetSlotGameForm";
            this.Text = "ResetSlotGameForm";
            this.Controls.SetChildIndex(this.warningLabel, 0);
            this.Controls.SetChildIndex(this.resetBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.resetOptonsRG, 0);
            ((System.ComponentModel.ISupportInitialize)(this.resetOptonsRG.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion

        private DevExpress.XtraEditors.RadioGroup resetOptonsRG;
    }
}
