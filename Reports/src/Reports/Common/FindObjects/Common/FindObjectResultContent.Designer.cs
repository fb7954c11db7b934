namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
  partial class FindObjectResultContent
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.footerPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.addSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.footerInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.footerLineLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.headerInfoLabelControl = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
      this.popupContainerControl.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.footerPanelControl)).BeginInit();
      this.footerPanelControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // popupContainerControl
      // 
      this.popupContainerControl.Appearance.BackColor = System.Drawing.Color.White;
      this.popupContainerControl.Appearance.Options.UseBackColor = true;
      this.popupContainerControl.AutoSize = true;
      this.popupContainerControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.popupContainerControl.Controls.Add(this.tableLayoutPanel);
      this.popupContainerControl.Location = new System.Drawing.Point(54, 28);
      this.popupContainerControl.Margin = new System.Windows.Forms.Padding(0);
      this.popupContainerControl.Name = "popupContainerControl";
      this.popupContainerControl.Size = new System.Drawing.Size(287, 184);
      this.popupContainerControl.TabIndex = 3;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.gridControl, 0, 1);
      this.tableLayoutPanel.Controls.Add(this.footerPanelControl, 0, 2);
      this.tableLayoutPanel.Controls.Add(this.headerInfoLabelControl, 0, 0);
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 3;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(287, 184);
      this.tableLayoutPanel.TabIndex = 4;
      // 
      // gridControl
      // 
      this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl.Location = new System.Drawing.Point(0, 23);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Margin = new System.Windows.Forms.Padding(0);
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit});
      this.gridControl.Size = new System.Drawing.Size(287, 136);
      this.gridControl.TabIndex = 4;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      this.gridView.OptionsView.ShowColumnHeaders = false;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
      this.gridView.OptionsView.ShowIndicator = false;
      this.gridView.OptionsView.RowAutoHeight = true;
      this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
      this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
      this.gridView.DataSourceChanged += new System.EventHandler(this.gridView_DataSourceChanged);
      // 
      // repositoryItemTextEdit
      // 
      this.repositoryItemTextEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this.repositoryItemTextEdit.AutoHeight = false;
      this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
      // 
      // footerPanelControl
      // 
      this.footerPanelControl.Appearance.BackColor = System.Drawing.Color.White;
      this.footerPanelControl.Appearance.Options.UseBackColor = true;
      this.footerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.footerPanelControl.Controls.Add(this.addSimpleButton);
      this.footerPanelControl.Controls.Add(this.footerInfoLabelControl);
      this.footerPanelControl.Controls.Add(this.footerLineLabelControl);
      this.footerPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.footerPanelControl.Location = new System.Drawing.Point(0, 159);
      this.footerPanelControl.Margin = new System.Windows.Forms.Padding(0);
      this.footerPanelControl.Name = "footerPanelControl";
      this.footerPanelControl.Size = new System.Drawing.Size(287, 25);
      this.footerPanelControl.TabIndex = 4;
      // 
      // addSimpleButton
      // 
      this.addSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.addSimpleButton.Location = new System.Drawing.Point(244, 2);
      this.addSimpleButton.Name = "addSimpleButton";
      this.addSimpleButton.Size = new System.Drawing.Size(40, 20);
      this.addSimpleButton.TabIndex = 6;
      this.addSimpleButton.Text = "Add";
      this.addSimpleButton.Click += new System.EventHandler(this.addSimpleButton_Click);
      // 
      // footerInfoLabelControl
      // 
      this.footerInfoLabelControl.Location = new System.Drawing.Point(3, 5);
      this.footerInfoLabelControl.Name = "footerInfoLabelControl";
      this.footerInfoLabelControl.Size = new System.Drawing.Size(53, 13);
      this.footerInfoLabelControl.TabIndex = 4;
      this.footerInfoLabelControl.Text = "footer text";
      // 
      // footerLineLabelControl
      // 
      this.footerLineLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.footerLineLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.footerLineLabelControl.LineColor = System.Drawing.Color.Gray;
      this.footerLineLabelControl.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
      this.footerLineLabelControl.LineVisible = true;
      this.footerLineLabelControl.Location = new System.Drawing.Point(0, -6);
      this.footerLineLabelControl.Name = "footerLineLabelControl";
      this.footerLineLabelControl.Size = new System.Drawing.Size(287, 10);
      this.footerLineLabelControl.TabIndex = 3;
      // 
      // headerInfoLabelControl
      // 
      this.headerInfoLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.headerInfoLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.headerInfoLabelControl.LineColor = System.Drawing.Color.Gray;
      this.headerInfoLabelControl.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
      this.headerInfoLabelControl.LineVisible = true;
      this.headerInfoLabelControl.Location = new System.Drawing.Point(3, 3);
      this.headerInfoLabelControl.Name = "headerInfoLabelControl";
      this.headerInfoLabelControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.headerInfoLabelControl.Size = new System.Drawing.Size(281, 17);
      this.headerInfoLabelControl.TabIndex = 5;
      this.headerInfoLabelControl.Text = "resultHeaderLabelControl";
      // 
      // FindObjectResultContent
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.popupContainerControl);
      this.Name = "FindObjectResultContent";
      this.Size = new System.Drawing.Size(444, 331);
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
      this.popupContainerControl.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.footerPanelControl)).EndInit();
      this.footerPanelControl.ResumeLayout(false);
      this.footerPanelControl.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    protected DevExpress.XtraEditors.PopupContainerControl popupContainerControl;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    protected DevExpress.XtraEditors.PanelControl footerPanelControl;
    private DevExpress.XtraEditors.LabelControl footerInfoLabelControl;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
    private DevExpress.XtraEditors.SimpleButton addSimpleButton;
    private DevExpress.XtraEditors.LabelControl headerInfoLabelControl;
    private DevExpress.XtraEditors.LabelControl footerLineLabelControl;
  }
}
